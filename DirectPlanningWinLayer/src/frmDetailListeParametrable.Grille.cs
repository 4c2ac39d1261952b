/*
 * Loads the task list shown on this form and lays out its grid. Liste_Charger_Dataset gathers the
 * date window, resource choice, last-import choice and per-column text filters into _oListeParam,
 * then fills _ds_Liste through Fill_Liste. Grille_Charger runs the steps in a fixed order:
 * validate input, remember the current task, create an empty dataset, load it, save the old column
 * layout into _dt_ChampRef, rebuild the table style, bind columns, reapply grid filters and
 * reselect the task. Any failed restriction puts " 1=2 " into Filtre_Primaire, so the query
 * returns no rows instead of stopping the load.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Data;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Security.Permissions;
using System.Windows.Forms;
using System.ComponentModel;
using Microsoft.Win32;
using CalreVo.Controls;
using CalreVo.Kernel;
using DirectPlanning.AppLayer;
using VelneTro.AppLayer;
using System.Security.Principal;
using System.Linq;

namespace DirectPlanning.WinLayer
{
  public partial class frmDetailListeParametrable:frmDetailRoot
   {

    #region "Events doformulaire"

    /// <summary>
    /// Builds a one-table dataset with three code/label rows for yes/no filter pickers. The first
    /// two rows use the same localized text as code and label, so the selected code is the word the
    /// user sees. The third row is labelled "indifférent" and has a single space as its code.
    /// </summary>
    private void Filtres_Remplir_Liste_CodeLibelle_Boolean(out DataSet ds)
    {
      ds = new DataSet();
      ds.Tables.Add("boolean");
      ds.Tables[0].Columns.Add("code");
      ds.Tables[0].Columns.Add("libelle");

      DataRow row;

      row = ds.Tables[0].NewRow();
      row["code"] = _oLocal.GetText(Asy.Id_Res, "_#1660", "OUI");
      row["libelle"] = _oLocal.GetText(Asy.Id_Res, "_#1660", "OUI");
      ds.Tables[0].Rows.Add(row);

      row = ds.Tables[0].NewRow();
      row["code"] = _oLocal.GetText(Asy.Id_Res, "_#1659", "NON");
      row["libelle"] = _oLocal.GetText(Asy.Id_Res, "_#1659", "NON");
      ds.Tables[0].Rows.Add(row);

      row = ds.Tables[0].NewRow();
      row["code"] = " ";
      row["libelle"] = _oLocal.GetText(Asy.Id_Res, "_#1662", "indifférent");
      ds.Tables[0].Rows.Add(row);

    }

    /// <summary>
    /// Opens a calendar under filter box p_IndexFiltre and writes the chosen date back into it. The
    /// calendar starts on the box's parsed date, or on the server date when the box is empty or its
    /// text does not parse. If the box text ends with ":", that text is kept and the date is
    /// appended to it; otherwise the date replaces the text.
    /// </summary>
    private void Filtres_Ouvrir_Picker_Date(int p_IndexFiltre)
    {
      VSPickerCalendar oPicker = new VSPickerCalendar();
      string txt = "";
      Rectangle rect;

      DateTime dateServeur = _oPlanning.SysRegistre.GetDateNow(false);

      oPicker.ButtonsVisible = false;

      //' Position du PickerCalendar (approx.) :
      rect = (_tab_txt_Filtre[p_IndexFiltre]).RectangleToScreen((_tab_txt_Filtre[p_IndexFiltre]).ClientRectangle);
      // Moves the picker's left edge to 43 pixels before the box's right edge, in screen
      // coordinates, so it opens near the right end of the box.
      rect.X = rect.X + (_tab_txt_Filtre[p_IndexFiltre]).Width - 43;

      oPicker.Location = rect.Location;

      if ((_tab_txt_Filtre[p_IndexFiltre]).Text.Length == 0)
      {
        oPicker.CurrentDate = dateServeur;
      }
      else
      {
        try
        {
          //' Ca evite les plantages en cas de date invalide dans la zone
          oPicker.CurrentDate = DateTime.Parse((_tab_txt_Filtre[p_IndexFiltre]).Text);
        }
        catch (Exception ex)
        {
          oPicker.CurrentDate = dateServeur;
        }
      }
      // If the dialog is cancelled, txt stays empty, so the box is not changed and no
      // recalculation is requested below.
      if (oPicker.ShowModal() == DialogResult.OK)
      {
        if ((_tab_txt_Filtre[p_IndexFiltre]).Text.EndsWith(":"))
        {
          txt = (_tab_txt_Filtre[p_IndexFiltre]).Text + oPicker.CurrentDate.ToString();
        }
        else
        {
          txt = oPicker.CurrentDate.ToString();
        }
      }
      oPicker.Dispose();

      // The caret goes to the end of the new text, and a recalculation is requested only when a
      // date was actually picked.
      if (txt.Length > 0)
      {
        (_tab_txt_Filtre[p_IndexFiltre]).BoxText = txt;
        (_tab_txt_Filtre[p_IndexFiltre]).SelectionStart = txt.Length;
        Formulaire_Demande_Recalcul();
      }
    }



    /// <summary>
    /// Checks only filter boxes 0 to 9. A box is used only when its Tag holds a field name, it has
    /// text, and that name is found in _dt_ChampRef. One bad box makes the result false, but the
    /// loop keeps going, so valid boxes still add their conditions to Filtre_Secondaire.
    /// </summary>
    private bool Filtres_Construire_SQL_Complet()
    {
      bool okAppliquer = true;

      int k;
      dsListeConfig.dtListeChampRow ChampRef;

      for (k = 0; k <= 9; k++) // seulement les 10 premiers champs
      {
        if (!string.IsNullOrEmpty((string)(_tab_txt_Filtre[k].Tag)))
        {
          if (!string.IsNullOrEmpty(_tab_txt_Filtre[k].BoxText))
          {

            ChampRef = _dt_ChampRef.FindByFieldName((string)(_tab_txt_Filtre[k].Tag));
            if (ChampRef != null)
            {
              if (!Filtres_Construire_SQL_TextBox(_tab_txt_Filtre[k], ChampRef))
              {
                okAppliquer = false;
              }
            }
          }
        }
      }
      return okAppliquer;
    }

    /// <summary>
    /// Turns one filter box into an SQL condition and ANDs it into _oListeParam.Filtre_Secondaire.
    /// The field row is marked Required; ClearRequired resets that flag at the start of each load.
    /// The column name is FilterColumn when it is set, otherwise FieldName. When BuildFilter fails,
    /// the method returns false before touching Filtre_Secondaire.
    /// </summary>
    private bool Filtres_Construire_SQL_TextBox(VSFilterTextBox p_FilterTextBox,
                                                dsListeConfig.dtListeChampRow p_ChampRef)
    {
      string sqlFilter;
      bool okAppliquer;

      p_ChampRef.Required = true;

      if (p_ChampRef.FilterColumn.Length > 0)
      {
        p_FilterTextBox.ColumnName = p_ChampRef.FilterColumn;
      }
      else
      {
        p_FilterTextBox.ColumnName = p_ChampRef.FieldName;
      }

      p_FilterTextBox.ColumnType = Convert_IdStyle_to_FilterColumnType((eSchemaStyleChampListe)p_ChampRef.id_Style);
      p_FilterTextBox.DefaultOperatorIsEqual = true;
      p_FilterTextBox.Engine = eFilterTextBoxEngine.SQLServer;

      // The text "n_a" in any case gives IS NULL. "<>n_a" with spaces removed gives IS NOT NULL,
      // so "<> N_A" also matches. All other text is parsed by the box's own BuildFilter.
      if (CultureInfo.CurrentCulture.CompareInfo.Compare(p_FilterTextBox.BoxText.ToLower(), "n_a",
                                CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0)
      {
        sqlFilter = p_FilterTextBox.ColumnName + " IS NULL";
      }
      else if (CultureInfo.CurrentCulture.CompareInfo.Compare(p_FilterTextBox.BoxText.ToLower().Replace(" ", ""), "<>n_a",
                                CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0)
      {
        sqlFilter = p_FilterTextBox.ColumnName + " IS NOT NULL";
      }
      else
      {
        okAppliquer = p_FilterTextBox.BuildFilter();
        if (okAppliquer == false)
        {
          return false;
        }
        sqlFilter = p_FilterTextBox.Filter;
      }

      // Every occurrence of the column name in the condition is replaced by the calculated
      // expression. For example, "QTE > 5" becomes "(A*B) > 5" when QTE has CalcExpression
      // "(A*B)".
      if (!string.IsNullOrEmpty(p_ChampRef.CalcExpression))
      {
        sqlFilter = sqlFilter.Replace(p_FilterTextBox.ColumnName, p_ChampRef.CalcExpression);
      }

      string s = _oListeParam.Filtre_Secondaire;
      SqlTools.addAnd(ref s, sqlFilter);
      _oListeParam.Filtre_Secondaire = s;

      return true;
    }


    #endregion

    // ================================================================================================
    // ================================================================================================
    //      Accesseurs liste      
    // ================================================================================================
    // ================================================================================================

    public bool Liste_Charger_Dataset(bool p_ChargerListeVide, eDemandeRequeteSQL p_Demande_Requete)
    {
      string caption;
      string txt;
      bool okCharge = true;

      // Resets the state for each load: Required flags and both filters. Asking for an empty list
      // puts " 1=2 " in the primary filter so the query matches nothing.
      _dt_ChampRef.ClearRequired();
      _oListeParam.Filtre_Primaire = "";
      _oListeParam.Filtre_Secondaire = "";
      if (p_ChargerListeVide)
      {
        _oListeParam.Filtre_Primaire = " 1=2 ";
      }

      // The period is computed before the resources. If no resource is selected, the Required
      // flags are cleared and " 1=2 " is forced, but the load continues so the selection is still
      // recorded below.
      Liste_Calculer_Periode();
      if (!Liste_Calculer_Ressources())
      {
        _dt_ChampRef.ClearRequired();
        _oListeParam.Filtre_Primaire = " 1=2 ";
      }

      // A new claXMLListeParamTache is filled from the current screen by the
      // Selection_Enregistrer_* calls and then kept as Origine. Its Options are assigned to
      // _oListeParam before those calls and are read again just below.
      claXMLListeParamTache oXmlParam = new claXMLListeParamTache();
      _oListeParam.Options = oXmlParam.Options;
      Selection_Enregistrer_Restrictions(oXmlParam.Restriction);
      Selection_Enregistrer_Ressources(oXmlParam.Liste_Ressources);
      Selection_Enregistrer_Options(oXmlParam.Options);
      Selection_Enregistrer_Filtres(oXmlParam.Tableau_Filtres);
      Selection_Enregistrer_Tri_Impression(oXmlParam);
      Selection_Enregistrer_Champs(oXmlParam.Tableau_Champs);
      Selection_Enregistrer_Export(oXmlParam.ExportAutomatique);
      _oListeParam.Origine = oXmlParam;

      // When _blnMasquerAPlanifier is set, unplanned tasks are excluded whatever the option says.
      if (_blnMasquerAPlanifier)
      {
        _oListeParam.Flag_Inclure_Non_Planifie = false;
      }
      else
      {
        _oListeParam.Flag_Inclure_Non_Planifie = _oListeParam.Options.Inclure_Non_Planifie;
      }

      Liste_Calculer_Dernier_Import();

      // On a filter syntax error, the message appears only if the form is visible. The
      // nothing-matching filter is then set and okCharge becomes false, so Fill_Liste is skipped.
      if (!Filtres_Construire_SQL_Complet())
      {
        txt = _oLocal.GetText(Asy.Id_Res, "_#1663", "La syntaxe d'une des expressions dans les filtres de l'onglet 'Sélection' est incorrecte.");
        caption = this.Text;
        if (base.Visible)
        {
          MessageBox.Show(this, txt, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
        _dt_ChampRef.ClearRequired();
        _oListeParam.Filtre_Primaire = " 1=2 ";
        okCharge = false;
      }

      // Options_Require_SQL_Sort runs even when the load has already been cancelled.
      Options_Require_SQL_Sort();

      if (okCharge)
      {
        try
        {
          // A read error shows its message only if the form is visible and makes the method return
          // false. AcceptChanges runs in either case.
          _oListeParam.Fill_Liste(_ds_Liste, _dt_ChampRef, eDemandeRequeteSQL.Min);
        }
        catch (Exception ex)
        {
          txt = _oLocal.GetText(Asy.Id_Res, "_#1664", "Echec de la lecture des données : ") + Environment.NewLine + ex.Message;
          if (base.Visible)
          {
            MessageBox.Show(this, txt, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
          }
          okCharge = false;
        }
        _ds_Liste.AcceptChanges();
      }

      // The flag is set even after a failure; the return value is what reports success or failure.
      _Flag_DatasetListeCharge = true;
      return okCharge;
    }

    // ================================================================================================
    //      Zone de traitements liste
    // ================================================================================================


    private void Liste_Calculer_Periode()
    {
      DateTime dateDebut;
      DateTime dateFin;
      int nb = 0;
      // Computes Restriction_Date_Debut and Restriction_Date_Fin from the "before" and "after"
      // controls, relative to the server date. An unchecked side falls back to DateTime.MinValue
      // or DateTime.MaxValue.
      DateTime dateServeur = _oPlanning.SysRegistre.GetDateNow(false);

      dateDebut = default(DateTime);
      dateFin = default(DateTime);

      // Filtre date début
      nb = txt_Rest_Avant_Periode.GetIntegerValue();
      // The start is either an explicit date (MinValue when the date is empty) or a relative value
      // taken from the selected item's Valeur. Values 1 to 3 go back nb days, weeks or months;
      // values 4 to 6 go forward. Weeks and months start from midnight on the first day of the
      // current week or month. Example: nb=2 with value 2 gives the first day of this week minus
      // 14 days. A non-integer or other value leaves default(DateTime).
      if (chk_Rest_Avant.Checked)
      {
        if (rad_Rest_Avant_Date.Checked)
        {
          if (dat_Rest_Avant.IsNullDate())
          {
            dateDebut = DateTime.MinValue;
          }
          else
          {
            dateDebut = dat_Rest_Avant.BoxDate;
          }
        }
        else
        {
          object valeur = ((cboItem)cbo_Rest_Avant_Periode.Items[cbo_Rest_Avant_Periode.SelectedIndex]).Valeur;
          if (valeur is Int32)
          {
            switch ((int)(valeur))
            {
              case 1: //' Jour
                dateDebut = dateServeur.AddDays(-nb);
                dateDebut = dateDebut.Date;
                break;
              case 2: //' semaine
                dateDebut = DateTimeTools.GetFirstDayOfWeek(dateServeur);
                dateDebut = dateDebut.Date;
                dateDebut = dateDebut.AddDays(-nb * 7);
                break;
              case 3: //' Mois
                dateDebut = DateTimeTools.GetFirstDayOfMonth(dateServeur);
                dateDebut = dateDebut.Date;
                dateDebut = dateDebut.AddMonths(-nb);
                break;
              case 4: //' Jour
                dateDebut = dateServeur.AddDays(nb);
                dateDebut = dateDebut.Date;
                break;
              case 5: //' semaine
                dateDebut = DateTimeTools.GetFirstDayOfWeek(dateServeur);
                dateDebut = dateDebut.Date;
                dateDebut = dateDebut.AddDays(nb * 7);
                break;
              case 6: //' Mois
                dateDebut = DateTimeTools.GetFirstDayOfMonth(dateServeur);
                dateDebut = dateDebut.Date;
                dateDebut = dateDebut.AddMonths(nb);
                break;
            }
          }
        }
      }
      else
      {
        dateDebut = DateTime.MinValue;
      }


      // Filtre date fin
      nb = txt_Rest_Apres_Periode.GetIntegerValue() + 1;
      // nb here is the entered count plus one, so the end falls just after the last included
      // period. With 0 in day mode, the end is tomorrow at midnight, which covers all of today. In
      // month mode, 1 gives the first day of this month plus two months. An explicit date gets one
      // extra second. The mode comes from SelectedIndex, not from the item's Valeur.
      if (chk_Rest_Apres.Checked)
      {
        if (rad_Rest_Apres_Date.Checked)
        {
          if (dat_Rest_Apres.IsNullDate())
          {
            dateFin = DateTime.MaxValue;
          }
          else
          {
            dateFin = dat_Rest_Apres.BoxDate;
            dateFin = dateFin.AddSeconds(1);
          }
        }
        else
        {

          switch (cbo_Rest_Apres_Periode.SelectedIndex)
          {
            case 1: //' semaine
              dateFin = DateTimeTools.GetFirstDayOfWeek(dateServeur);
              dateFin = dateFin.Date;
              dateFin = dateFin.AddDays(nb * 7);
              break;
            case 2: //' Mois
              dateFin = DateTimeTools.GetFirstDayOfMonth(dateServeur);
              dateFin = dateFin.Date;
              dateFin = dateFin.AddMonths(nb);
              break;
            default: //' Jour
              dateFin = dateServeur.AddDays(nb);
              dateFin = dateFin.Date;
              break;
          }
        }
      }
      else
      {
        dateFin = DateTime.MaxValue;
      }

      // Ajustement du filtre avec l'horizon de la planif en cours si besoin :
      if ((_oAffichageActif != null) && (_oAffichageActif.Enregistrement.FLAG_ACTIVE_FILTRE_TEMPOREL_AVANT == true))
      {
        // When the active display's temporal flags are set, the start is raised to the horizon
        // start and the end is lowered to the horizon end. This keeps the range inside the
        // planning horizon.
        dateDebut = DateTimeTools.GetMaxDate(dateDebut, _oAffichageActif.DateDebutHorizon);
      }
      if ((_oAffichageActif != null) && (_oAffichageActif.Enregistrement.FLAG_ACTIVE_FILTRE_TEMPOREL_APRES == true))
      {
        dateFin = DateTimeTools.GetMinDate(dateFin, _oAffichageActif.DateFinHorizon);
      }

      // These two bounds are the only output; the query reads them from _oListeParam.
      _oListeParam.Restriction_Date_Debut = dateDebut;
      _oListeParam.Restriction_Date_Fin = dateFin;
    }

    /// <summary>
    /// Rebuilds the group and resource lists on every call, and always copies the groups. With the
    /// restriction checked, having no resource selected shows a message and returns false.
    /// Otherwise the selected resources are used, filtered to those in
    /// _list_Rest_Affichage_Ressource when that list is not empty. An empty result ANDs " 1=2 "
    /// into the primary filter but still returns true. With the restriction unchecked, the display
    /// restriction list is used as it is.
    /// </summary>
    private bool Liste_Calculer_Ressources()
    {
      string txt;
      _oListeParam.Liste_Groupes_Ressource = new List<string>();
      _oListeParam.Liste_Ressources = new List<string>();

      foreach (string r in _list_Rest_Affichage_Groupe)
      {
        _oListeParam.Liste_Groupes_Ressource.Add(r);
      }

      if (chk_Rest_Ressource.Checked)
      {
        if (tvw_Ressources.Ressource_SelectedList.Count == 0)
        {
          if (_oPlanning.Type_Planning == eTypePlanning.eOrdonnancement)
          {
            txt = _oLocal.GetText(Asy.Id_Res, "_#1665", "Veuillez choisir au moins une machine.");
          }
          else
          {
            txt = _oLocal.GetText(Asy.Id_Res, "_#1666", "Veuillez choisir au moins une ressource.");
          }
          string caption = this.Text;
          if (base.Visible)
          {
            MessageBox.Show(this, txt, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
          }
          return false;
        }

        if (_list_Rest_Affichage_Ressource.Count == 0)
        {
          foreach (string r in tvw_Ressources.Ressource_SelectedList)
          {
            _oListeParam.Liste_Ressources.Add(r);
          }
        }
        else
        {
          string s;
          foreach (string r in tvw_Ressources.Ressource_SelectedList)
          {
            if (_list_Rest_Affichage_Ressource.Contains(r))
            {
              _oListeParam.Liste_Ressources.Add(r);
            }
          }
          // Toutes les ressources du filtre sélectionné sont exclues par les restrictions du filtre courant 
          if (_oListeParam.Liste_Ressources.Count == 0)
          {
            s = _oListeParam.Filtre_Primaire;
            SqlTools.addAnd(ref s, " 1=2 ");
            _oListeParam.Filtre_Primaire = s;
          }
        }
      }
      else
      {
        foreach (string r in _list_Rest_Affichage_Ressource)
        {
          _oListeParam.Liste_Ressources.Add(r);
        }
      }

      return true;
    }


    /// <summary>
    /// The task id list is emptied on every load and filled only when "last import only" is
    /// checked. A missing or empty last-import list forces " 1=2 ", so the load returns no rows
    /// instead of ignoring the option.
    /// </summary>
    private void Liste_Calculer_Dernier_Import()
    {
      _oListeParam.Liste_Taches = new List<long>();

      if (chk_Uniq_Import.Checked == false)
      {
        return;
      }

      if (frmMain.DefInstance.ListeTaches_DernierImport == null || frmMain.DefInstance.ListeTaches_DernierImport.Count == 0)
      {
        string s = _oListeParam.Filtre_Primaire;
        SqlTools.addAnd(ref s, " 1=2 ");
        _oListeParam.Filtre_Primaire = s;
        return;
      }

      foreach (claItemEvidence item in frmMain.DefInstance.ListeTaches_DernierImport)
      {
        _oListeParam.Liste_Taches.Add(item.Id_Tache);
      }
    }

    /// <summary>
    /// Returns the first current row of the table with that ID_TACHE, or null. Select searches the
    /// table, not _dv_Liste, so a row hidden by the view's RowFilter can still be found. The check
    /// on _dv_Liste.Count returns null as soon as the view is empty.
    /// </summary>
    private DataRow Liste_Get_Row_by_Id_Tache(int p_Id_Tache)
    {
      if (_dv_Liste.Count == 0)
      {
        return null;
      }

      DataRow[] rows1 = _ds_Liste.Tables[0].Select("ID_TACHE=" + p_Id_Tache.ToString(), "", DataViewRowState.CurrentRows);
      if (rows1.Length > 0)
      {
        return rows1[0];
      }
      return null;
    }


    // ================================================================================================
    //      Zone de traitements grille
    // ================================================================================================

    private void Grille_Initialiser()
    {
      // Sets up the grid once: read-only, row selection, movable columns, alternating colours, and
      // 100 as ExportAutoFitRows.
      VSDataGrid e = gri_Liste;

      e.DataMember = "";
      e.RowHeaderWidth = 16;
      e.ReadOnly = true;
      e.RowHeadersVisible = false;
      e.UseAlternateColor = true;
      e.AllowColumnMoving = true;
      e.AllowDrop = true;
      e.AlternatingBackColor = Color.LightYellow;
      e.CaptionText = "";
      e.ExportAutoFitRows = 100;
      e.RowSelectionEnabled = true;
    }


    private void Grille_Creer_TableStyle()
    {
      DataGridTableStyle grdTableStyle = new DataGridTableStyle();
      int k = 0;
      VSDataGridTextBoxColumn[] tabCols;
      // Creates one unbound column per checked field row, each wired to the cell format and
      // width-change handlers. Grille_Generer_Colonnes later fills these columns by index, so
      // their count must equal the number of checked rows.
      k = (int)(_dt_ChampRef.Compute("count(checked)", "checked=TRUE"));
      tabCols = new VSDataGridTextBoxColumn[(k)];
      for (var k1 = 0; k1 <= k - 1; k1++)
      {
        tabCols[k1] = new VSDataGridTextBoxColumn(k1);
        tabCols[k1].CellFormat += Grille_FormatterCellules;
        tabCols[k1].WidthChanged += Grille_ColumnWidthChanged;
      }

      // Removes the old styles so the grid has exactly one style. Other methods read it as
      // TableStyles[0].
      gri_Liste.TableStyles.Clear();
      if (k > 0)
      {
        grdTableStyle.GridColumnStyles.AddRange(tabCols);
      }

      grdTableStyle.GridLineStyle = System.Windows.Forms.DataGridLineStyle.None;
      grdTableStyle.HeaderForeColor = System.Drawing.SystemColors.ControlText;
      // "dt_liste" is the table name created by Grille_Creer_Dataset; the style applies only to
      // that table.
      grdTableStyle.MappingName = "dt_liste";
      grdTableStyle.ReadOnly = true;
      grdTableStyle.RowHeadersVisible = false;
      grdTableStyle.ColumnHeadersVisible = true;
      grdTableStyle.AllowSorting = true;
      grdTableStyle.GridLineStyle = System.Windows.Forms.DataGridLineStyle.Solid;

      gri_Liste.TableStyles.Add(grdTableStyle);

    }

    private long Grille_Get_Id_Tache_Courant()
    {
      // Returns -1 when there is no current row, or when the index is past the end of the view,
      // for example after the view has shrunk.
      if (gri_Liste.CurrentRowIndex == -1 || gri_Liste.CurrentRowIndex > _dv_Liste.Count - 1)
      {
        return -1;
      }
      return (long)(_dv_Liste[gri_Liste.CurrentRowIndex].Row["ID_TACHE"]);
    }

    private long Grille_Get_Id_Tache_Ligne(int p_IndexLigne)
    {
      // Same lookup as Grille_Get_Id_Tache_Courant, but for a given view index; -1 means no row.
      if (p_IndexLigne == -1 || p_IndexLigne > _dv_Liste.Count - 1)
      {
        return -1;
      }
      return (long)(_dv_Liste[p_IndexLigne].Row["ID_TACHE"]);
    }

    private bool Grille_Selection_Multiple()
    {
      return (gri_Liste.GetSelection_Count() > 1);
    }

    /// <summary>
    /// Walks through the selected rows. Start with p_lastPos = -1 and call while it returns true:
    /// each call moves p_lastPos to the next selected index. For example, int pos = -1; while
    /// (Grille_Parcours_Selection(ref pos)) { ... }.
    /// </summary>
    private bool Grille_Parcours_Selection(ref int p_lastPos)
    {
      int i1 = -1;
      if (p_lastPos == -1)
      {
        i1 = gri_Liste.GetSelection_FirstRowIndex();
      }
      else
      {
        i1 = gri_Liste.GetSelection_NextRowIndex(p_lastPos);
      }
      if (i1 == -1)
      {
        return false;
      }
      p_lastPos = i1;
      return true;
    }


    private void Grille_Selectionner_Id_Tache(long p_Id_Tache)
    {
      //************************    Ne pas toucher sinon
      //************************    il passe par : gri_Liste_CurrentCellChanged            !!!
      //************************    Provoque la recharge des détails sur un F5 !
      //************************    en particulier dans écran du planif/Dégraissage
      if (_dv_Liste.Count == 1)
      {
        // With exactly one row, row 0 is selected without looking at the id. An empty view selects
        // nothing.
        gri_Liste.Select(0);
      }
      else
      {
        if (_dv_Liste.Count > 1)
        {
          bool found = false;
          // Scans the view in its current order for the id, and falls back to row 0 when the id is
          // -1 or not found.
          if (p_Id_Tache > -1)
          {
            for (var k1 = 0; k1 <= _dv_Liste.Count - 1; k1++)
            {
              if ((long)(_dv_Liste[k1]["ID_TACHE"]) == p_Id_Tache)
              {
                gri_Liste.Select(k1);
                found = true;
                break;
              }
            }
          }
          if (found == false)
          {
            gri_Liste.Select(0);
          }
        }
      }
    }

    /// <summary>
    /// Runs one full reload of the grid; the order of the steps below matters. It stops early if
    /// input validation fails or the dataset load fails; in the second case the counter and the
    /// cursor are reset.
    /// </summary>
    private void Grille_Charger(bool p_ChargerListeVide = false)
    {
      long Id_Tache;

      if (!Formulaire_Controler_Saisie())
      {
        return;
      }

      lbl_Compteur.Text = "";
      this.Cursor = Cursors.WaitCursor;
      _oBag.Progression.Formulaire_Principal = this;
      _oBag.Progression.Titre = _Lib_Fenetre;
      Application.DoEvents(); //pour voir s'afficher

      // Must be read before Grille_Creer_Dataset replaces _dv_Liste, because the id comes from the
      // old view.
      Id_Tache = Grille_Get_Id_Tache_Courant();

      Grille_Creer_Dataset();
      if (!Liste_Charger_Dataset(p_ChargerListeVide, eDemandeRequeteSQL.Min))
      {
        lbl_Compteur.Text = "";
        this.Cursor = Cursors.Default;
        return;
      }

      // The old table style still exists at this point. Its order, widths and filter texts are
      // saved into _dt_ChampRef, and Grille_Generer_Colonnes then uses them.
      Grille_Memoriser_Colonnes();

      // The grid is detached before its styles are replaced, and bound again to the new view once
      // the columns are mapped.
      gri_Liste.DataSource = null;
      Grille_Creer_TableStyle();

      Grille_Generer_Colonnes();

      gri_Liste.DataSource = _dv_Liste;

      grf_Liste.DataGrid = gri_Liste;
      // The filter and sort helpers are attached to the grid. The saved filter texts are put back,
      // rebuilt and applied before the previous task is selected again.
      grs_Liste.DataGrid = gri_Liste;

      Grille_Restaurer_Filtres();
      grf_Liste.BuildFilter();
      Grille_Filtrer_Liste();
      Grille_Selectionner_Id_Tache(Id_Tache);

      _Flag_RecalculerListe = false;

      if (p_ChargerListeVide)
      {
        ongr_Liste.SelectedTab = ong_Criteres;
        lbl_Compteur.Text = "";
      }
      else
      {
        ongr_Liste.SelectedTab = ong_Resultat;
      }

      this.Cursor = Cursors.Default;
      this.BringToFront();
      this.Focus();

    }

    /// <summary>
    /// Maps checked field rows onto the columns already created, in two passes. The first pass
    /// tries Order 0, 1, 2, and so on: an unchecked row with that Order is skipped without using a
    /// column, and the pass ends at the first Order that no row has. The second pass adds checked
    /// rows with Order -1, sorted by pickerposition, and gives them the next indexes. Example:
    /// three checked rows with Order 0, 1 and -1 fill columns 0, 1 and 2.
    /// </summary>
    private void Grille_Generer_Colonnes()
    {
      VSDataGridTextBoxColumn oCol;

      dsListeConfig.dtListeChampRow Row;

      int i;
      int k;
      bool okInsert = false;
      System.Data.DataView vueTriee = new DataView();  // Tri par position dans le picker
      vueTriee.Table = _dt_ChampRef;

      // Grille_Formatter_Colonne looks up columns in _ds_Liste.Tables[0], so without a table no
      // mapping is done.
      if (((_ds_Liste == null) || (_ds_Liste.Tables.Count == 0)))
      {
        MessageBox.Show(this, "Internal Error - the list dataset is empty", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        return;
      }

      k = -1;
      i = -1;
      do
      {
        k += 1;
        okInsert = false;
        foreach (dsListeConfig.dtListeChampRow Row_loopVariable in _dt_ChampRef.Rows)
        {
          Row = Row_loopVariable;
          if (Row.Order == k)
          {
            okInsert = true;
            if (Row.Checked == false)
            {
              break;
            }
            i += 1;
            oCol = (VSDataGridTextBoxColumn)gri_Liste.TableStyles[0].GridColumnStyles[i];
            Grille_Formatter_Colonne(oCol, Row);
            break;
          }
        }
      }
      while (okInsert);

      // On ajoute ensuite à la suite les colonnes non déjà visibles et non trié
      // l'ordre est celui du picker !
      vueTriee.RowFilter = "order=-1 AND checked=TRUE";
      vueTriee.Sort = "pickerposition";

      foreach (var drowview in vueTriee)
      {
        Row = (dsListeConfig.dtListeChampRow)(((DataRowView)(drowview)).Row);
        i += 1;
        // The new Order is saved so the next layout save keeps this position.
        Row.Order = (short)(i);
        oCol = (VSDataGridTextBoxColumn)gri_Liste.TableStyles[0].GridColumnStyles[i];
        Grille_Formatter_Colonne(oCol, Row);
      }

    }

    private void Grille_Creer_Dataset()
    {
      // A new dataset is created with a single table named "dt_liste", matching the style's
      // MappingName, and a new view over it. Liste_Charger_Dataset sets the flag back to true.
      _ds_Liste = new DataSet();
      _ds_Liste.Tables.Add(new DataTable("dt_liste"));
      _dv_Liste = new DataView();
      _dv_Liste.Table = _ds_Liste.Tables[0];
      // Le tri est fait par la requête SQL pour permettre les filtres sur les colonnes
      _Flag_DatasetListeCharge = false;
    }

    /// <summary>
    /// Binds one grid column to a field row: header, mapping, width, sum, type, then format by
    /// style. If the field is not in the loaded table, a message is shown and the column stays
    /// unbound. Date styles get a display format, a minimum date and a spreadsheet export format.
    /// Number styles are right-aligned and some get a unit, decimals and thousands separators.
    /// </summary>
    private void Grille_Formatter_Colonne(VSDataGridTextBoxColumn p_Col, dsListeConfig.dtListeChampRow p_Row)
    {
      if (_ds_Liste.Tables[0].Columns.Contains(p_Row.FieldName) == false)
      {
        MessageBox.Show(this, "Internal Error - Column " + p_Row.FieldName + " not found in the list dataset", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        return;
      }

      p_Col.HeaderText = p_Row.HeaderText;
      p_Col.MappingName = p_Row.FieldName;
      p_Col.Width = (int)(p_Row.Width);
      p_Col.SumVisible = p_Row.SumVisible;
      p_Col.ColumnType = Convert_IdStyle_to_ColumnType((eSchemaStyleChampListe)p_Row.id_Style);
      switch (p_Row.id_Style)
      {
        case (int)eSchemaStyleChampListe.Date:
          p_Col.Format = "dd/MM/yyyy";
          p_Col.MinDate = claGlobalInfo.XGANTT_DATE_NULLE;
          p_Col.ExportFormat = _Format_Date_Tableur;
          break;
        case (int)eSchemaStyleChampListe.DateHeure:
          p_Col.Format = "dd/MM/yyyy HH:mm";
          p_Col.MinDate = claGlobalInfo.XGANTT_DATE_NULLE;
          p_Col.ExportFormat = _Format_Date_Tableur + " hh:mm";
          break;
        case (int)eSchemaStyleChampListe.LibEnumNon:
          p_Col.TextAlignment = System.Drawing.StringAlignment.Far;
          p_Col.ThousandsVisible = true;
          p_Col.ZeroValue = eTextBoxZero.ZeroYes;
          // Only LibEnumNon columns whose name ends in "_NS" get ZeroYesHide instead of ZeroYes.
          if (p_Col.MappingName.EndsWith("_NS"))
          {
            p_Col.ZeroValue = eTextBoxZero.ZeroYesHide;
          }
          break;
        case (int)eSchemaStyleChampListe.Monetaire:
          p_Col.TextAlignment = System.Drawing.StringAlignment.Far;
          p_Col.DecimalDigits = (int)(p_Row.DecimalDigits);
          p_Col.ThousandsVisible = true;
          p_Col.ZeroValue = eTextBoxZero.ZeroYes;
          break;
        case (int)eSchemaStyleChampListe.Tonne:
          p_Col.TextAlignment = System.Drawing.StringAlignment.Far;
          p_Col.RightUnit = "T";
          p_Col.DecimalDigits = (int)(p_Row.DecimalDigits);
          p_Col.ThousandsVisible = true;
          p_Col.ZeroValue = eTextBoxZero.ZeroYes;
          break;
        case (int)eSchemaStyleChampListe.Poids:
          p_Col.TextAlignment = System.Drawing.StringAlignment.Far;
          p_Col.RightUnit = "kg";
          p_Col.DecimalDigits = (int)(p_Row.DecimalDigits);
          p_Col.ThousandsVisible = true;
          p_Col.ZeroValue = eTextBoxZero.ZeroYes;
          break;
        case (int)eSchemaStyleChampListe.M2:
          p_Col.TextAlignment = System.Drawing.StringAlignment.Far;
          p_Col.RightUnit = "m²";
          p_Col.DecimalDigits = (int)(p_Row.DecimalDigits);
          p_Col.ThousandsVisible = true;
          p_Col.ZeroValue = eTextBoxZero.ZeroYes;
          break;
        case (int)eSchemaStyleChampListe.TauxPourcent:
          p_Col.TextAlignment = System.Drawing.StringAlignment.Far;
          p_Col.RightUnit = "%";
          p_Col.DecimalDigits = (int)(p_Row.DecimalDigits);
          p_Col.ZeroValue = eTextBoxZero.ZeroEmptyYes;
          break;
        case (int)eSchemaStyleChampListe.Decimal:
          p_Col.TextAlignment = System.Drawing.StringAlignment.Far;
          p_Col.ZeroValue = eTextBoxZero.ZeroYes;
          break;
        case (int)eSchemaStyleChampListe.Rendement:
          p_Col.TextAlignment = System.Drawing.StringAlignment.Far;
          p_Col.RightUnit = _oLocal.GetText(Asy.Id_Res, "_#1668", "J");
          p_Col.DecimalDigits = (int)(p_Row.DecimalDigits);
          p_Col.ThousandsVisible = true;
          p_Col.ZeroValue = eTextBoxZero.ZeroYes;
          break;
      }
    }

    /// <summary>
    /// Saves the current grid layout into _dt_ChampRef. Every Order is first reset to -1, then each
    /// column writes its position, width and filter text to its field row. On the first load there
    /// is no style, so nothing changes. Example: if the user drags FOO to the third position, FOO
    /// gets Order 2, and the next rebuild places it third. Fields without a column keep -1 and are
    /// appended by Grille_Generer_Colonnes.
    /// </summary>
    private void Grille_Memoriser_Colonnes()
    {
      if (gri_Liste.TableStyles.Count == 0)
      {
        return;
      }

      foreach (dsListeConfig.dtListeChampRow RowInit in _dt_ChampRef.Rows)
      {
        RowInit.Order = -1;
      }

      System.Windows.Forms.DataGridColumnStyle Style;
      dsListeConfig.dtListeChampRow Row;
      for (var i = 0; i <= gri_Liste.TableStyles[0].GridColumnStyles.Count - 1; i++)
      {
        Style = gri_Liste.TableStyles[0].GridColumnStyles[i];
        Row = _dt_ChampRef.FindByFieldName(Style.MappingName);
        if (!(Row == null))
        {
          Row.Order = (short)(i);
          Row.Width = (short)(Style.Width);
          Row.FilterText = grf_Liste.get_FilterText(i);
        }
      }
    }
  }
}
