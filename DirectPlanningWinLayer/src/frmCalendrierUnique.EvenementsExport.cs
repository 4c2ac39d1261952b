/*
 * Event handlers for a single-calendar form: toolbar and menu clicks, grid editing and formatting,
 * and export and print of the calendar grid. Year buttons and the week-selection dialog reload the
 * displayed year. The grid stores each day as a group of three columns starting at column 6: a
 * displayed value, a day-type code and a status code. Formatting and editing read the two hidden
 * codes, and an edited value is written back through the calendar controller. A shared flag,
 * _blnActionEncours, keeps those write-backs from re-entering the edit and selection handlers. The
 * read-only and time-scale flags block editing and grid clipboard actions, and title and subtitle
 * are set before every print or file export.
 */
namespace DirectPlanning.WinLayer
{
    public partial class frmCalendrierUnique : global::System.Windows.Forms.Form
    {
  private void btn_Affiche_Masque_Detail_Click(object sender, global::System.EventArgs e)
  {
   // Flips the detail panel by passing the opposite of its current visibility.
   if (this.pan_Detail_Jours.Visible)
   {
    this.f_Afficher_Detail(false);
   }
   else
   {
    this.f_Afficher_Detail(true);
   }
  }
  private void btn_Annee_Suiv_Click(object sender, global::System.EventArgs e)
  {
   // The year is kept only as the text box content, so it is parsed, incremented, written back,
   // and then parsed again below. Text that is not a valid short throws here.
   this.txt_Annee.Text = (short.Parse(this.txt_Annee.Text) + 1).ToString();
   // The selection dialog is created lazily, so it is updated only after it has been opened once;
   // otherwise it gets the year when it is next shown.
   if (this._frmSelectionSemaine != null)
   {
    this._frmSelectionSemaine.Annee = short.Parse(this.txt_Annee.Text);
   }
   // Reloads the grid for the new year only after the dialog has been synchronised.
   this.f_Visualiser_Annee(short.Parse(this.txt_Annee.Text));
  }
  private void btn_Annee_Prec_Click(object sender, global::System.EventArgs e)
  {
   // Same steps as the next-year button, decrementing instead.
   this.txt_Annee.Text = (short.Parse(this.txt_Annee.Text) - 1).ToString();
   if (this._frmSelectionSemaine != null)
   {
    this._frmSelectionSemaine.Annee = short.Parse(this.txt_Annee.Text);
   }
   this.f_Visualiser_Annee(short.Parse(this.txt_Annee.Text));
  }
  private void tsb_Selection_Periode_Click(object sender, global::System.EventArgs e)
  {
   // One dialog instance is created and then reused, so its filter settings carry over between
   // openings.
   if (this._frmSelectionSemaine == null)
   {
    this._frmSelectionSemaine = new frmSelectionSemaine(this._oBag);
   }
   // Places the dialog just under the toolbar button. The tool strip rectangle is converted to
   // screen coordinates, shifted by the button's position plus a small 5/4 pixel offset, then
   // moved down by the button height.
   global::System.Drawing.Rectangle rectangle = this.RectangleToScreen(this.tsm_Principal.Bounds);
   rectangle.X += this.tsb_Selection_Periode.Bounds.X + 5;
   rectangle.Y += this.tsb_Selection_Periode.Bounds.Y + 4;
   this._frmSelectionSemaine.Location = new global::System.Drawing.Point(rectangle.X, rectangle.Y + this.tsb_Selection_Periode.Height);
   // The dialog must receive the current year and be reconfigured before every ShowDialog.
   this._frmSelectionSemaine.Annee = short.Parse(this.txt_Annee.Text);
   this._frmSelectionSemaine.Formulaire_Configurer();
   this._frmSelectionSemaine.ShowDialog(this);
   // Cancelling the dialog leaves the button icon and the list unchanged.
   if (this._frmSelectionSemaine.DialogResult == global::System.Windows.Forms.DialogResult.OK)
   {
    if (this._frmSelectionSemaine.FiltreActif)
    {
     // The alert icon tells the user that a filter is in effect; clearing the image removes the
     // hint.
     this.tsb_Selection_Periode.Image = global::DirectPlanning.WinLayer.My.Resources.Images.fichier_importer_alerte16;
    }
    else
    {
     this.tsb_Selection_Periode.Image = null;
    }
    this.f_Actualiser_Liste();
   }
  }
  private void tsb_Imprimer_Click(object sender, global::System.EventArgs e)
  {
   // Title, subtitle and sum options must be set before printing, since the print pages read them
   // from the grid.
   this.Grille_Configurer_impression();
   this._WinPrint.PageSettings.Landscape = true;
   this._WinPrint.Impression_Directe();
  }
  private void tsb_Apercu_Click(object sender, global::System.EventArgs e)
  {
   this.Grille_Configurer_impression();
   this._WinPrint.PageSettings.Landscape = true;
   // Preview differs from direct printing only by enabling the scale adjustment control.
   this._WinPrint.AdjustmentVisible = true;
   this._WinPrint.Ouvrir_Apercu();
  }
  private void tsb_Export_Click(object sender, global::System.EventArgs e)
  {
   this.gri_Calendrier.ExportExcel();
  }
  private void tsb_Copier_Click(object sender, global::System.EventArgs e)
  {
   this.f_Copier_Selection(false);
  }
  private void tsb_Coller_Click(object sender, global::System.EventArgs e)
  {
   this.f_Coller_Element();
  }
  private void tsb_Effacer_Click(object sender, global::System.EventArgs e)
  {
   this.f_Efface_Contenu();
  }
  private void tsb_Jours_Type_Click(object sender, global::System.EventArgs e)
  {
   this.Action_Afficher_Jours_Type();
   this.f_Rafraichir_Detail();
  }
  private void tsb_Semaines_Type_Click(object sender, global::System.EventArgs e)
  {
   this.Action_Afficher_Semaines_Type();
   this.f_Rafraichir_Detail();
  }
  private void f_Menu_Select_Colonnes(object sender, global::System.EventArgs e)
  {
   this.gri_Calendrier.SelectAllColumns();
  }
  private void f_Menu_Select_Lignes(object sender, global::System.EventArgs e)
  {
   this.gri_Calendrier.SelectAllRows();
  }
  private void gri_Calendrier_CellBeginEdit(object sender, global::System.Windows.Forms.DataGridViewCellCancelEventArgs e)
  {
   // Editing is refused when the calendar controller is read-only or the form is in time-scale
   // mode.
   if (this._oCtrlCalendriers.Lecture_Seule | this._blnEchelleDeTemps)
   {
    e.Cancel = true;
   }
   // Independently of the flags, a day whose type code column (one to the right) equals JT_FERIE,
   // compared case-insensitively, cannot be edited.
   if (global::System.Globalization.CultureInfo.CurrentCulture.CompareInfo.Compare(this.gri_Calendrier.Rows[e.RowIndex].Cells[e.ColumnIndex + 1].Value.ToString(), "JT_FERIE", global::System.Globalization.CompareOptions.IgnoreWidth | global::System.Globalization.CompareOptions.IgnoreKanaType | global::System.Globalization.CompareOptions.IgnoreCase) == 0)
   {
    e.Cancel = true;
   }
  }
  private void gri_Calendrier_CellHeaderFormating(object sender, global::CalreVo.Controls.VSDataGridViewRowHeaderCellFormatEventArg e)
  {
   // Columns 0 to 2 of the header turn red for the row whose date is the first day of the current
   // week, using the date from SysRegistre.
   if (e.ColumnIndex >= 0 && e.ColumnIndex < 3 && this.f_getDateLigne(e.RowIndex) == global::CalreVo.Kernel.DateTimeTools.GetFirstDayOfWeek(this._oPlanning.SysRegistre.GetDateNow(false)))
   {
    e.CellStyle.ForeColor = global::System.Drawing.Color.Red;
   }
   else
   {
    // Column 3 is coloured with the week type found from the code in column 4.
    if (e.ColumnIndex == 3)
    {
     string value = this.gri_Calendrier.Rows[e.RowIndex].Cells[4].Value.ToString();
     if (value.Trim().Length > 0)
     {
      dsCalendrier.SEMAINE_TYPERow sEMAINE_TYPERow = this._oPlanning.dsCalendrier.SEMAINE_TYPE.FindByCOD_SEMAINE_TYPE(value);
      if (sEMAINE_TYPERow != null)
      {
       e.CellStyle.BackColor = global::System.Drawing.Color.FromArgb(sEMAINE_TYPERow.COULEUR);
       // A stored colour with alpha 0 would draw as fully transparent, so the same RGB is kept
       // with full opacity.
       if (e.CellStyle.BackColor.A == 0)
       {
        e.CellStyle.BackColor = global::System.Drawing.Color.FromArgb(255, e.CellStyle.BackColor);
       }
      }
     }
    }
   }
  }
  private void gri_Calendrier_UserQueryCopy(object sender, global::System.EventArgs e)
  {
   // Grid keyboard copy and paste requests follow the same read-only and time-scale rule as cell
   // editing.
   if (!this._oCtrlCalendriers.Lecture_Seule && !this._blnEchelleDeTemps)
   {
    this.f_Copier_Selection(false);
   }
  }
  private void gri_Calendrier_UserQueryPaste(object sender, global::System.EventArgs e)
  {
   if (!this._oCtrlCalendriers.Lecture_Seule && !this._blnEchelleDeTemps)
   {
    this.f_Coller_Element();
   }
  }
  /// <summary>
  /// Undo and redo requests from the grid have no effect.
  /// </summary>
  private void gri_Calendrier_UserQueryRedo(object sender, global::System.EventArgs e)
  {
  }
  private void gri_Calendrier_UserQueryUndo(object sender, global::System.EventArgs e)
  {
  }
  private void gri_Calendrier_CellFormating(object sender, global::CalreVo.Controls.VSDataGridViewCellFormatEventArg e)
  {
   try
   {
    // Each day occupies the formatted column plus the two to its right, so both must exist before
    // reading them; this also skips trailing columns with no full group.
    if (this.gri_Calendrier.RowCount > e.RowIndex && this.gri_Calendrier.ColumnCount > e.ColumnIndex + 2)
    {
     // Convert.ToString turns a null type code into an empty string, which the length test below
     // then treats as no day type.
     string value = global::System.Convert.ToString(this.gri_Calendrier.Rows[e.RowIndex].Cells[e.ColumnIndex + 1].Value);
     if (this.gri_Calendrier.Rows[e.RowIndex].Cells[e.ColumnIndex + 2].Value != null)
     {
      string value2 = this.gri_Calendrier.Rows[e.RowIndex].Cells[e.ColumnIndex + 2].Value.ToString();
      // A selected cell keeps the grid's selection colours and only gets bold text for F or FH
      // statuses.
      if (this.gri_Calendrier.Rows[e.RowIndex].Cells[e.ColumnIndex].Selected)
      {
       if (global::System.Globalization.CultureInfo.CurrentCulture.CompareInfo.Compare(value2, "F", global::System.Globalization.CompareOptions.IgnoreWidth | global::System.Globalization.CompareOptions.IgnoreKanaType | global::System.Globalization.CompareOptions.IgnoreCase) == 0 || global::System.Globalization.CultureInfo.CurrentCulture.CompareInfo.Compare(value2, "FH", global::System.Globalization.CompareOptions.IgnoreWidth | global::System.Globalization.CompareOptions.IgnoreKanaType | global::System.Globalization.CompareOptions.IgnoreCase) == 0)
       {
        e.CellStyle.Font = new global::System.Drawing.Font(e.CellStyle.Font, global::System.Drawing.FontStyle.Bold);
       }
      }
      else
      {
       if (value.Trim().Length > 0)
       {
        // The day type code is looked up in the JOUR_TYPE table, and its stored ARGB colour
        // becomes the cell background.
        dsCalendrier.JOUR_TYPERow jOUR_TYPERow = this._oPlanning.dsCalendrier.JOUR_TYPE.FindByCOD_JOUR_TYPE(value);
        if (jOUR_TYPERow != null)
        {
         e.CellStyle.BackColor = global::System.Drawing.Color.FromArgb(jOUR_TYPERow.COULEUR);
         if (e.CellStyle.BackColor.A == 0)
         {
          e.CellStyle.BackColor = global::System.Drawing.Color.FromArgb(255, e.CellStyle.BackColor);
         }
        }
       }
       string text = value2;
       // Status codes are compared ignoring case, width and kana type. S/SH grey the text, I/IH
       // make it black and F/FH make it bold; each code has a plain form and an H form handled
       // alike.
       if (global::System.Globalization.CultureInfo.CurrentCulture.CompareInfo.Compare(text, "S", global::System.Globalization.CompareOptions.IgnoreWidth | global::System.Globalization.CompareOptions.IgnoreKanaType | global::System.Globalization.CompareOptions.IgnoreCase) == 0 || global::System.Globalization.CultureInfo.CurrentCulture.CompareInfo.Compare(text, "SH", global::System.Globalization.CompareOptions.IgnoreWidth | global::System.Globalization.CompareOptions.IgnoreKanaType | global::System.Globalization.CompareOptions.IgnoreCase) == 0)
       {
        e.CellStyle.ForeColor = global::System.Drawing.Color.Gray;
       }
       else
       {
        string text2 = value2;
        if (global::System.Globalization.CultureInfo.CurrentCulture.CompareInfo.Compare(text2, "I", global::System.Globalization.CompareOptions.IgnoreWidth | global::System.Globalization.CompareOptions.IgnoreKanaType | global::System.Globalization.CompareOptions.IgnoreCase) == 0 || global::System.Globalization.CultureInfo.CurrentCulture.CompareInfo.Compare(text2, "IH", global::System.Globalization.CompareOptions.IgnoreWidth | global::System.Globalization.CompareOptions.IgnoreKanaType | global::System.Globalization.CompareOptions.IgnoreCase) == 0)
        {
         e.CellStyle.ForeColor = global::System.Drawing.Color.Black;
        }
        else
        {
         string text3 = value2;
         if (global::System.Globalization.CultureInfo.CurrentCulture.CompareInfo.Compare(text3, "F", global::System.Globalization.CompareOptions.IgnoreWidth | global::System.Globalization.CompareOptions.IgnoreKanaType | global::System.Globalization.CompareOptions.IgnoreCase) == 0 || global::System.Globalization.CultureInfo.CurrentCulture.CompareInfo.Compare(text3, "FH", global::System.Globalization.CompareOptions.IgnoreWidth | global::System.Globalization.CompareOptions.IgnoreKanaType | global::System.Globalization.CompareOptions.IgnoreCase) == 0)
         {
          e.CellStyle.Font = new global::System.Drawing.Font(e.CellStyle.Font, global::System.Drawing.FontStyle.Bold);
         }
        }
       }
      }
     }
    }
   }
   catch (global::System.Exception ex)
   {
    // Any error while formatting is shown to the user instead of escaping the paint cycle; since
    // formatting runs for every painted cell, a recurring error shows repeatedly.
    global::System.Windows.Forms.MessageBox.Show(this, ex.Message);
   }
  }
  private void gri_Calendrier_CellValueChanged(object sender, global::System.Windows.Forms.DataGridViewCellEventArgs e)
  {
   // Values written by this handler itself, or during other flagged actions, re-raise this event
   // and must be ignored.
   if (this._blnActionEncours)
   {
    return;
   }
   if (e.RowIndex < 0 || e.ColumnIndex < 0)
   {
    return;
   }
   // Only the first column of each three-column day group, starting at 6, is editable data; the
   // two hidden columns after it are skipped.
   if ((e.ColumnIndex - 6) % 3 != 0)
   {
    return;
   }
   // Converts the column to a day number from 1: column 6 gives (0/3)+1 = 1, column 9 gives 2,
   // column 24 gives 7.
   int num = (int)global::System.Math.Round((double)(e.ColumnIndex - 6) / 3.0 + 1.0);
   string text = this.gri_Calendrier.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
   // The flag is raised before any grid write so that the three cell updates below do not trigger
   // this handler or the selection handler again.
   this._blnActionEncours = true;
   global::System.DateTime dateTime = this.f_getDateLigne(e.RowIndex);
   // The entered text is sent to the controller as the new day type for this row's date. On
   // refusal the flag is cleared and the cell keeps the value the user typed.
   if (!this._oCtrlCalendriers.set_Jour_Type(this._oCtrlCalendriers.Code_Calendrier_Unique, dateTime, num, text, true, true))
   {
    this._blnActionEncours = false;
    return;
   }
   string text3 = "";
   string text4 = "";
   // Reads back the stored day so the grid shows the controller's result: the displayed value, the
   // type code and the status code fill the group's three columns.
   this._oCtrlCalendriers.get_Jour_Calendrier(this._oCtrlCalendriers.Code_Calendrier_Unique, this._oAnneeCourante, dateTime, num, ref text, ref text3, ref text4);
   this.gri_Calendrier.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = text3;
   this.gri_Calendrier.Rows[e.RowIndex].Cells[e.ColumnIndex + 1].Value = text;
   this.gri_Calendrier.Rows[e.RowIndex].Cells[e.ColumnIndex + 2].Value = text4;
   // Marks the planning as needing a refresh after this change.
   this._blnActualisePlanning = true;
   this._blnActionEncours = false;
  }
  private void gri_Calendrier_ContextMenuShow(object sender, global::CalreVo.Controls.VSDataGridViewContextMenuEventArg e)
  {
   // The menu is rebuilt from scratch on every opening, and the clicked cell position is kept for
   // the menu actions to use.
   e.ContextMenu.Items.Clear();
   this._intCurrentColumnLocation = e.ColumnIndex;
   this._intCurrentRowLocation = e.RowIndex;
   switch (this.gri_Calendrier.CurrentSelectionType)
   {
    case global::CalreVo.Controls.eDataGridViewTypeSelection.Cellule:
     {
      // A property cannot be passed by ref, so the menu is copied to a local, filled, and assigned
      // back.
      global::System.Windows.Forms.ContextMenuStrip contextMenu = e.ContextMenu;
      this.f_Ajoute_Menu_Cellule(ref contextMenu);
      e.ContextMenu = contextMenu;
      break;
     }
    case global::CalreVo.Controls.eDataGridViewTypeSelection.Ligne:
     {
      global::System.Windows.Forms.ContextMenuStrip contextMenu = e.ContextMenu;
      this.f_Ajoute_Menu_Ligne(ref contextMenu);
      e.ContextMenu = contextMenu;
      break;
     }
    case global::CalreVo.Controls.eDataGridViewTypeSelection.Colonne:
     {
      global::System.Windows.Forms.ContextMenuStrip contextMenu = e.ContextMenu;
      this.f_Ajoute_Menu_Colonne(ref contextMenu);
      e.ContextMenu = contextMenu;
      break;
     }
   }
  }
  private void gri_Calendrier_SelectionChanged(object sender, global::System.EventArgs e)
  {
   // While an action is in progress the grid is being changed by code, so the week detail is not
   // recomputed on each selection change.
   if (!this._blnActionEncours)
   {
    this.f_Affiche_Detail_Semaine_Selection(this.f_Calcul_Detail_Semaine());
   }
  }
  private void Formulaire_Configurer_Export()
  {
   global::System.Windows.Forms.ToolStripItem subTsButton;
   // One dropdown item is created for each export type whose attribute marks it visible. Its text
   // is localised from the enum attributes, its image is loaded by resource name, and all items
   // share the f_Exporte handler.
   foreach (object obj in global::System.Enum.GetValues(typeof(eTypeExportFichier)))
   {
    eTypeExportFichier eTypeExportFichier = (eTypeExportFichier)((int)obj);
    if (claEnumAcces.GetAttribut_Visible(eTypeExportFichier))
    {
     string attribut_Description = claEnumAcces.GetDescription(eTypeExportFichier);
     string codeLocalisation = claEnumAcces.GetCodeLocalisation(eTypeExportFichier);
     string sourceLocalisation = claEnumAcces.GetSourceLocalisation(eTypeExportFichier, 0.ToString());
     string imageCritere = claEnumAcces.GetImageCritere(eTypeExportFichier);
     subTsButton = this.btn_ts_Actions_Export.DropDownItems.Add(this._oBag.Local.GetText(int.Parse(sourceLocalisation), codeLocalisation, attribut_Description, new string[0]), (global::System.Drawing.Image)global::DirectPlanning.WinLayer.My.Resources.Images.ResourceManager.GetObject(imageCritere), new global::System.EventHandler(this.f_Exporte));
     subTsButton.Name = eTypeExportFichier.ToString();
     subTsButton.ToolTipText = subTsButton.Text;
     // The Tag holds the enum value, which f_Exporte reads back to choose the export format.
     subTsButton.Tag = eTypeExportFichier;
    }
   }
   // A user preference of 1 relabels the first dropdown item as an OpenOffice export; any other
   // value labels it as Excel. There must be at least one visible export type, otherwise the index
   // 0 access throws.
   int num = (int)this._oBag.UserGlobalSettings.Get_Valeur(eUserGlobalSettings.PREFERENCE_TABLEURAUTO);
   subTsButton = this.btn_ts_Actions_Export.DropDownItems[0];
   if (num == 1)
   {
    subTsButton.Text = this._oBag.Local.GetText(Asy.Id_Res, "_#1648", "Export %1", new string[]
    {
     "OpenOffice"
    });
    subTsButton.ToolTipText = this._oBag.Local.GetText(Asy.Id_Res, "_#1648", "Export %1", new string[]
    {
     "OpenOffice"
    });
    subTsButton.Image = global::DirectPlanning.WinLayer.My.Resources.Images.fichier_OpenOfficeCalc16;
   }
   else
   {
    subTsButton.Text = this._oBag.Local.GetText(Asy.Id_Res, "_#1648", "Export %1", new string[]
    {
     "Excel"
    });
    subTsButton.ToolTipText = this._oBag.Local.GetText(Asy.Id_Res, "_#1648", "Export %1", new string[]
    {
     "Excel"
    });
    subTsButton.Image = global::DirectPlanning.WinLayer.My.Resources.Images.fichier_Excel16;
   }
   // Copies the first item's text, tooltip and image onto the main export button.
   this.Action_Exporter(eTypeExportFichier.Excel, subTsButton);
  }
  private void f_Exporte(object sender, global::System.EventArgs e)
  {
   if (sender != null)
   {
    // The sender is read dynamically, so any sender whose Tag is not an export type fails at the
    // cast.
    this.Action_Exporte((eTypeExportFichier)((dynamic)sender).Tag);
   }
  }
  private void Action_Exporte(eTypeExportFichier p_typeExport)
  {
   // Title and subtitle built here match those used for printing, so exported files carry the same
   // headings.
   this.gri_Calendrier.Title = this._oBag.Local.GetText(Asy.Id_Res, "_#3215", "Calendrier détaillé « %1 » pour l’année %2.", new string[]
   {
    this._oCtrlCalendriers.get_Code_Ressource_Calendrier(this._oCtrlCalendriers.Code_Calendrier_Unique) + " - " + this._oCtrlCalendriers.get_Lib_Ressource_Calendrier(this._oCtrlCalendriers.Code_Calendrier_Unique),
    this._oAnneeCourante.ToString()
   });
   this.gri_Calendrier.SubTitle = this._oBag.Local.GetText(Asy.Id_Res, "_#3216", "Semaine type annuelle : %1 - %2", new string[]
   {
    this._oCtrlCalendriers.getCodeSemaineAnnuelle(this._oCtrlCalendriers.Code_Calendrier_Unique, this._oAnneeCourante),
    this._oCtrlCalendriers.getLibSemaineAnnuelle(this._oCtrlCalendriers.Code_Calendrier_Unique, this._oAnneeCourante)
   });
   this.Grille_Exporter_Fichier(p_typeExport);
  }
  private void Grille_Exporter_Fichier(eTypeExportFichier p_eType)
  {
   global::System.Windows.Forms.SaveFileDialog saveFileDialog = new global::System.Windows.Forms.SaveFileDialog();
   string attribut_Source = claEnumAcces.GetAttribut_Source(p_eType);
   string attribut_Description = claEnumAcces.GetDescription(p_eType);
   string codeLocalisation = claEnumAcces.GetCodeLocalisation(p_eType);
   bool flag = false;
   saveFileDialog.Title = this._oBag.Local.GetText(Asy.Id_Res, "_#3144", "Exporter dans un fichier", new string[]
   {

   });
   string text = this._oBag.Local.GetText(Asy.Id_Res, "_#3217", "Export calendrier %1 %2", new string[]
   {
    this._oCtrlCalendriers.get_Code_Ressource_Calendrier(this._oCtrlCalendriers.Code_Calendrier_Unique),
    this._oAnneeCourante.ToString()
   });
   // Only the Excel type gets a timestamp suffix in its file name, keeping repeated exports from
   // reusing the same name.
   if (p_eType == eTypeExportFichier.Excel)
   {
    string str = global::CalreVo.Kernel.FileTools.Convert_String_to_FileName(text);
    string str2 = "_";
    saveFileDialog.FileName = str + str2 + global::CalreVo.Kernel.DateTimeTools.NowToFileNameString() + "." + attribut_Source;
   }
   else
   {
    saveFileDialog.FileName = global::CalreVo.Kernel.FileTools.Convert_String_to_FileName(text) + "." + attribut_Source;
   }
   saveFileDialog.DefaultExt = attribut_Source;
   // Builds a two-entry filter, the type's localised description with *.ext followed by all files,
   // and the first entry is preselected.
   saveFileDialog.Filter = this._oBag.Local.GetText(Asy.Id_Res, codeLocalisation, attribut_Description, new string[]
   {

   }) + "|*." + attribut_Source + "|" + this._oBag.Local.GetText(Asy.Id_Res, "_#1309", "Tous les fichiers", new string[]
   {

   }) + " (*.*)|*.*";
   saveFileDialog.FilterIndex = 1;
   saveFileDialog.RestoreDirectory = true;
   // The Excel type never shows the dialog; the other types stop here if the user cancels, before
   // any progress window is started.
   if (p_eType != eTypeExportFichier.Excel && saveFileDialog.ShowDialog(this) != global::System.Windows.Forms.DialogResult.OK)
   {
    return;
   }
   // The progress title names the format. Every type that is neither XLSX nor Excel is labelled
   // CSV.
   if (p_eType == eTypeExportFichier.XLSX)
   {
    this._oBag.Progression.Titre = this._oBag.Local.GetText(Asy.Id_Res, "_#1673", "Export %1 de la liste", new string[]
    {
     "XLSX"
    });
   }
   else if (p_eType == eTypeExportFichier.Excel)
   {
    this._oBag.Progression.Titre = this._oBag.Local.GetText(Asy.Id_Res, "_#1673", "Export %1 de la liste", new string[]
    {
     "XLS"
    });
   }
   else
   {
    this._oBag.Progression.Titre = this._oBag.Local.GetText(Asy.Id_Res, "_#1673", "Export %1 de la liste", new string[]
    {
     "CSV"
    });
   }
   this._oBag.Progression.EtatText = this._oBag.Local.GetText(Asy.Id_Res, "_#0914", "Etat", new string[]
   {

   });
   this._oBag.Progression.AfficherBoutonAnnuler = true;
   this._oBag.Progression.Start();
   try
   {
    switch (p_eType)
    {
     case eTypeExportFichier.Excel:
      // For Excel the bare file name is placed in the user's personal documents folder; the other
      // types use the path chosen in the dialog.
      flag = this.gri_Calendrier.ExportOpenXML(global::System.IO.Path.Combine(global::System.Environment.GetFolderPath(global::System.Environment.SpecialFolder.Personal), saveFileDialog.FileName));
      break;
     case eTypeExportFichier.XLSX:
      flag = this.gri_Calendrier.ExportOpenXML(saveFileDialog.FileName);
      break;
     case eTypeExportFichier.CsvFR:
      // CSV variants differ only in separator: semicolon, comma or tab.
      flag = this.gri_Calendrier.ExportCSV(saveFileDialog.FileName, ";");
      break;
     case eTypeExportFichier.CsvEN:
      flag = this.gri_Calendrier.ExportCSV(saveFileDialog.FileName, ",");
      break;
     case eTypeExportFichier.CSV_Separateur_Tabulation:
      flag = this.gri_Calendrier.ExportCSV(saveFileDialog.FileName, '\t'.ToString());
      break;
     // Unknown export types report failure without writing anything.
     default:
      flag = false;
      break;
    }
   }
   catch (global::System.Exception ex)
   {
    // A thrown export leaves the flag false, so the success actions below are skipped after the
    // warning.
    global::System.Windows.Forms.MessageBox.Show(this, this._oBag.Local.GetText(Asy.Id_Res, "_#1310", "Echec à l'enregistrement du fichier : %1", new string[]
    {
     global::System.Environment.NewLine + ex.Message
    }), "DirectPlanning 4", global::System.Windows.Forms.MessageBoxButtons.OK, global::System.Windows.Forms.MessageBoxIcon.Warning);
   }
   // Errors while closing the progress window are ignored so that the result handling below still
   // runs.
   try
   {
    this._oBag.Progression.Stop();
   }
   catch
   {
   }
   // Lets pending window messages run, such as repainting after the progress window closes, before
   // the next message box or process launch.
   global::System.Windows.Forms.Application.DoEvents();
   if (flag)
   {
    if (p_eType == eTypeExportFichier.Excel)
    {
     // A successful Excel export opens the file directly; other formats ask whether to open the
     // folder that holds the file.
     global::System.Diagnostics.Process.Start(global::System.IO.Path.Combine(global::System.Environment.GetFolderPath(global::System.Environment.SpecialFolder.Personal), saveFileDialog.FileName));
    }
    else if (global::System.Windows.Forms.MessageBox.Show(this, this._oBag.Local.GetText(Asy.Id_Res, "_#4052", "Le fichier d'export a été créé avec succès.%/Désirez-vous ouvrir le répertoire d'export ?", new string[]
    {

    }), "DirectPlanning 4", global::System.Windows.Forms.MessageBoxButtons.YesNo, global::System.Windows.Forms.MessageBoxIcon.Asterisk) == global::System.Windows.Forms.DialogResult.Yes)
    {
     global::System.Diagnostics.Process.Start(global::System.IO.Path.GetDirectoryName(saveFileDialog.FileName));
    }
   }
  }
  private void Grille_Exporter_Tableur()
  {
   // The same preference as the export menu chooses between OpenOffice and Excel for both the
   // progress title and the export call.
   if ((int)this._oBag.UserGlobalSettings.Get_Valeur(eUserGlobalSettings.PREFERENCE_TABLEURAUTO) == 1)
   {
    this._oBag.Progression.Titre = this._oBag.Local.GetText(Asy.Id_Res, "_#1673", "Export %1 de la liste", new string[]
    {
     "OpenOffice"
    });
   }
   else
   {
    this._oBag.Progression.Titre = this._oBag.Local.GetText(Asy.Id_Res, "_#1673", "Export %1 de la liste", new string[]
    {
     "Excel"
    });
   }
   this._oBag.Progression.EtatText = this._oBag.Local.GetText(Asy.Id_Res, "_#0914", "Etat", new string[]
   {

   });
   this._oBag.Progression.AfficherBoutonAnnuler = true;
   this._oBag.Progression.Start();
   // Stamps the export with the current date and time in the user's short date and long time
   // formats.
   this.gri_Calendrier.Date_Rapport = this._oBag.Local.GetText(Asy.Id_Res, "_#4054", "Export du %1 à %2", new string[]
   {
    global::System.DateTime.Now.ToShortDateString(),
    global::System.DateTime.Now.ToLongTimeString()
   });
   if ((int)this._oBag.UserGlobalSettings.Get_Valeur(eUserGlobalSettings.PREFERENCE_TABLEURAUTO) == 1)
   {
    this.gri_Calendrier.ExportOpenOffice();
   }
   else
   {
    this.gri_Calendrier.ExportExcel();
   }
   try
   {
    this._oBag.Progression.Stop();
   }
   catch
   {
   }
   // The completion message is shown after every export through this path, since no result is
   // checked.
   global::System.Windows.Forms.MessageBox.Show(this, this._oBag.Local.GetText(Asy.Id_Res, "_#3153", "Traitement terminé", new string[]
   {

   }), "DirectPlanning 4");
  }
  private void Action_Exporter(eTypeExportFichier p_Id_Export, global::System.Windows.Forms.ToolStripItem p_Item)
  {
   // Closes the dropdown and copies the chosen item's look onto the main button; a null item only
   // closes the dropdown.
   this.btn_ts_Actions_Export.HideDropDown();
   if (p_Item != null)
   {
    this.btn_ts_Actions_Export.Text = p_Item.Text;
    this.btn_ts_Actions_Export.ToolTipText = p_Item.ToolTipText;
    this.btn_ts_Actions_Export.Image = p_Item.Image;
   }
  }
  private void f_Affiche_Donnees()
  {
   try
   {
    // Shows the controller's data source in a modal table viewer; the using block disposes the
    // viewer once it is closed. Any error is swallowed, so nothing is shown on failure.
    using (global::CalreVo.Kernel.frmTableViewer frmTableViewer = new global::CalreVo.Kernel.frmTableViewer())
    {
     frmTableViewer.Ajouter_Dataset(this._oCtrlCalendriers.DataSource, "");
     frmTableViewer.Formulaire_Configurer();
     frmTableViewer.ShowDialog(this);
    }
   }
   catch (global::System.Exception)
   {
   }
  }
  private void Form_KeyUp(object sender, global::System.Windows.Forms.KeyEventArgs e)
  {
   // Ctrl+Alt+F12 opens the data viewer only when the bag exists and its IdentifiantFct is 2.
   if (e.Control && e.Alt && e.KeyCode == global::System.Windows.Forms.Keys.F12 && this._oBag != null && this._oBag.IdentifiantFct == 2)
   {
    this.f_Affiche_Donnees();
   }
  }
  private void Grille_Configurer_impression()
  {
   this.gri_Calendrier.Title = this._oBag.Local.GetText(Asy.Id_Res, "_#3215", "Calendrier détaillé « %1 » pour l’année %2.", new string[]
   {
    this._oCtrlCalendriers.get_Code_Ressource_Calendrier(this._oCtrlCalendriers.Code_Calendrier_Unique) + " - " + this._oCtrlCalendriers.get_Lib_Ressource_Calendrier(this._oCtrlCalendriers.Code_Calendrier_Unique),
    this._oAnneeCourante.ToString()
   });
   this.gri_Calendrier.SubTitle = this._oBag.Local.GetText(Asy.Id_Res, "_#3216", "Semaine type annuelle : %1 - %2", new string[]
   {
    this._oCtrlCalendriers.getCodeSemaineAnnuelle(this._oCtrlCalendriers.Code_Calendrier_Unique, this._oAnneeCourante),
    this._oCtrlCalendriers.getLibSemaineAnnuelle(this._oCtrlCalendriers.Code_Calendrier_Unique, this._oAnneeCourante)
   });
   // Clearing the break column and disabling both sums prints the grid as one block with no
   // subtotal or total lines; the sum labels are still set in the user's language.
   this.gri_Calendrier.BreakMappingName = "";
   this.gri_Calendrier.BreakSumPrinted = false;
   this.gri_Calendrier.ReportSumPrinted = false;
   this.gri_Calendrier.BreakSumText = this._oBag.Local.GetText(Asy.Id_Res, "_#0988", "Sous-total", new string[]
   {

   });
   this.gri_Calendrier.ReportSumText = this._oBag.Local.GetText(Asy.Id_Res, "_#0989", "Total général", new string[]
   {

   });
  }
  private void PrintDocument1_PrintPage(object sender, global::System.Drawing.Printing.PrintPageEventArgs e)
  {
   // Each page is scaled from the grid's full column width and row height, so the grid is printed
   // to fit that scale, and the footer is drawn last.
   this._WinPrint.NewPage();
   this._WinPrint.Ajuster_Echelle_Impression(e, this.gri_Calendrier.AllColumnsWidth, this.gri_Calendrier.AllRowsHeight);
   this.gri_Calendrier.PrintPage(e, this._WinPrint.PrintScale);
   this._WinPrint.Imprimer_bas_page(e, false);
  }
  /// <summary>
  /// The code-picker event for the calendar is received with no effect.
  /// </summary>
  private void txt_Calendrier_Affiche_Code(object sender, global::CalreVo.Controls.VsCodeLibellePicker.eventCodeLibelle e)
  {
  }
    }
}
