/*
 * Runs the list form's context actions, its sort and page-break options, file and spreadsheet
 * export and printing. Most context actions first pass the grid selection to the main form and
 * then call the matching main-form action. Export and print read the sort and break choices stored
 * in the option text boxes, whose Tag holds a field code and whose BoxText holds its display name.
 * Before exporting, the grid is rebuilt if `_Flag_RecalculerListe` is set, and a shared progress
 * window reports progress and can cancel the rebuild. `Action_Exporter` must store the export type
 * in `_Id_TypeExport` before `Grille_Exporter_Fichier` reads it.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Globalization;
using System.IO;
using CalreVo.Kernel;

namespace DirectPlanning.WinLayer
{
    public partial class frmDetailListeParametrable : frmDetailRoot
    {
        
        #region Actions Contextuelles ---------------------------------------
        /// <summary>
        /// Acts only when the grid has a current task. That task becomes the main form's selection,
        /// and the main form then applies marker `p_NumMarqueur`. The form is passed by reference
        /// as the owner window, and this form is brought back to the front afterwards.
        /// </summary>
        private void Action_Node_Modifier_Marqueur(short p_NumMarqueur)
        {
            if (Action_Node_SelectionnerTache(false) == true)
            {
                Form frmTmp = this;
                frmMain.DefInstance.Action_Nodes_Modifier_Marqueur(p_NumMarqueur, ref frmTmp);
                f_Me_Placer_au_Premier_Plan();
            }
        }
        /// <summary>
        /// With several rows selected, all their task ids are selected in the main form before the
        /// alerts are acknowledged. Otherwise only the current row is used, and nothing happens if
        /// there is none. `Actualise_Liste` is raised in both cases, even when no task was acted
        /// on, so subscribers can reload the list.
        /// </summary>
        private void Action_Node_Acquitter_Alertes(bool p_blnPermanent, bool p_blnAcquitter = true)
        {
            if (Grille_Selection_Multiple() == true)
            {
                frmMain.DefInstance.Action_Selectionner_Taches(_lstIdTacheSelection);
				frmMain.DefInstance.Action_Acquitter_Alertes_Selection(p_blnPermanent, p_blnAcquitter);
                f_Me_Placer_au_Premier_Plan();
            }
            else
            {
                if (Action_Node_SelectionnerTache(false) == true)
                {
                    frmMain.DefInstance.Action_Acquitter_Alertes_Selection(p_blnPermanent, p_blnAcquitter);
                }
            }
            if (Actualise_Liste != null)
                Actualise_Liste(this, EventArgs.Empty);
            f_Me_Placer_au_Premier_Plan();
        }
        /// <summary>
        /// Follows the same multi-row or current-row pattern as the other toggles. The main form
        /// does the work on whatever it has selected, so the selection must be pushed to it first.
        /// </summary>
        private void Action_Node_Basculer_Aplanifier(bool p_Aplanifier)
        {
            if (Grille_Selection_Multiple() == true)
            {
                frmMain.DefInstance.Action_Selectionner_Taches(_lstIdTacheSelection);
                frmMain.DefInstance.Action_Nodes_Basculer_Aplanifier(p_Aplanifier);
                f_Me_Placer_au_Premier_Plan();
            }
            else
            {
                if (Action_Node_SelectionnerTache(false) == true)
                {
                    frmMain.DefInstance.Action_Nodes_Basculer_Aplanifier(p_Aplanifier);
                    f_Me_Placer_au_Premier_Plan();
                }
            }
        }
        /// <summary>
        /// Selection is pushed to the main form first, as for the other toggles. `p_Termine` is
        /// passed through unchanged as the target state.
        /// </summary>
        private void Action_Node_Basculer_Termine(bool p_Termine)
        {
            if (Grille_Selection_Multiple() == true)
            {
                frmMain.DefInstance.Action_Selectionner_Taches(_lstIdTacheSelection);
                frmMain.DefInstance.Action_Nodes_Basculer_Termine(p_Termine);
                f_Me_Placer_au_Premier_Plan();
            }
            else
            {
                if (Action_Node_SelectionnerTache(false) == true)
                {
                    frmMain.DefInstance.Action_Nodes_Basculer_Termine(p_Termine);
                    f_Me_Placer_au_Premier_Plan();
                }
            }
        }
        /// <summary>
        /// Uses the same pattern as the other toggles. `p_Commencer` is forwarded unchanged to the
        /// main form's start toggle.
        /// </summary>
        private void Action_Node_Basculer_Commencer(bool p_Commencer)
        {
            if (Grille_Selection_Multiple() == true)
            {
                frmMain.DefInstance.Action_Selectionner_Taches(_lstIdTacheSelection);
                frmMain.DefInstance.Action_Nodes_Basculer_Commencer(p_Commencer);
                f_Me_Placer_au_Premier_Plan();
            }
            else
            {
                if (Action_Node_SelectionnerTache(false) == true)
                {
                    frmMain.DefInstance.Action_Nodes_Basculer_Commencer(p_Commencer);
                    f_Me_Placer_au_Premier_Plan();
                }
            }
        }
        /// <summary>
        /// The form is disabled, shows a wait cursor and has layout suspended while the main form
        /// selects every task in `_lstIdTacheSelection`. This keeps the user from acting on the
        /// list while the planning view updates.
        /// </summary>
        private void Action_Selection_Planning()
        {
            this.Enabled = false;
            this.Cursor = Cursors.WaitCursor;
            this.SuspendLayout();

            frmMain.DefInstance.Action_Selectionner_Taches(_lstIdTacheSelection);

            // The form is restored in reverse order, and `ResumeLayout(true)` applies any layout
            // changes deferred during the selection.
            this.Enabled = true;
            this.Cursor = Cursors.Default;
            this.ResumeLayout(true);
            f_Me_Placer_au_Premier_Plan();
        }
        /// <summary>
        /// Selects every row index from 0 to `_dv_Liste.Count - 1`. An empty view selects nothing.
        /// </summary>
        private void Action_Selectionner_Tout()
        {
            for (int i = 0, loopTo = _dv_Liste.Count - 1; i <= loopTo; i++)
                gri_Liste.Select(i);
        }
        /// <summary>
        /// Uses the same multi-row or current-row pattern. `p_Verrouiller` is the lock state to
        /// apply.
        /// </summary>
        private void Action_Node_Basculer_Verrou(bool p_Verrouiller)
        {
            if (Grille_Selection_Multiple() == true)
            {
                frmMain.DefInstance.Action_Selectionner_Taches(_lstIdTacheSelection);
                frmMain.DefInstance.Action_Nodes_Basculer_Verrou(p_Verrouiller);
                f_Me_Placer_au_Premier_Plan();
            }
            else
            {
                if (Action_Node_SelectionnerTache(false) == true)
                {
                    frmMain.DefInstance.Action_Nodes_Basculer_Verrou(p_Verrouiller);
                    f_Me_Placer_au_Premier_Plan();
                }
            }
        }
        /// <summary>
        /// A multi-row selection goes through `Reporter_Taches`. A single current task goes through
        /// `Action_DupliquerReporter_Taches` with `false`, meaning move rather than copy.
        /// `p_intValeurReport` defaults to 0.
        /// </summary>
        private void Action_Node_Reporter(eTypeReport p_TypeReport, int p_intValeurReport = 0)
        {
            if (Grille_Selection_Multiple() == true)
            {
                frmMain.DefInstance.Action_Selectionner_Taches(_lstIdTacheSelection);
                frmMain.DefInstance.Reporter_Taches(p_TypeReport, p_intValeurReport);
                f_Me_Placer_au_Premier_Plan();
            }
            else
            {
                if (Action_Node_SelectionnerTache(false) == true)
                {
                    frmMain.DefInstance.Action_DupliquerReporter_Taches(p_TypeReport, false, p_intValeurReport);
                    f_Me_Placer_au_Premier_Plan();
                }
            }
        }
        /// <summary>
        /// Works on the current task only, with no multi-row branch. `p_Code` identifies the target
        /// compatible machine.
        /// </summary>
        private void Action_Node_Deplacer_MachineCompatible(string p_Code)
        {
            if (Action_Node_SelectionnerTache(false) == true)
            {
                frmMain.DefInstance.Action_Deplacer_Machine_Compatible(p_Code);
                f_Me_Placer_au_Premier_Plan();
            }
        }
        /// <summary>
        /// Shares the main-form routine used by `Action_Node_Reporter`, but passes `true` so the
        /// task is copied instead of moved.
        /// </summary>
        private void Action_Node_Dupliquer(eTypeReport p_TypeReport, int p_intValeurReport = 0)
        {
            if (Action_Node_SelectionnerTache(false) == true)
            {
                frmMain.DefInstance.Action_DupliquerReporter_Taches(p_TypeReport, true, p_intValeurReport);
                f_Me_Placer_au_Premier_Plan();
            }
        }
        /// <summary>
        /// Works on the current task only. The optional `p_FormParent` is forwarded as is, so it
        /// may be null.
        /// </summary>
        private void Action_Node_Subdiviser(eTypeSubdivision p_Type, [Optional] Form p_FormParent)
        {
            if (Action_Node_SelectionnerTache(false) == true)
            {
                frmMain.DefInstance.Action_Nodes_Subdiviser(p_Type, p_FormParent);
                f_Me_Placer_au_Premier_Plan();
            }
        }
        /// <summary>
        /// For several rows, the application is frozen around the selection and delete, then
        /// unfrozen in the same order. Freezing and unfreezing use the same second argument.
        /// </summary>
        private void Action_Node_Supprimer_1_Tache()
        {
            if (Grille_Selection_Multiple() == true)
            {
                frmMain.DefInstance.Formulaire_Geler_Application(true, true);
                frmMain.DefInstance.Action_Selectionner_Taches(_lstIdTacheSelection);
                frmMain.DefInstance.Action_Nodes_Supprimer();
                frmMain.DefInstance.Formulaire_Geler_Application(false, true);
                f_Me_Placer_au_Premier_Plan();
            }
            else
            {
                if (Action_Node_SelectionnerTache(false) == true)
                {
                    // The current row index is saved before deleting and written back afterwards.
                    // The cursor then stays at the same position, which now holds the row that
                    // followed the deleted one.
                    int li_index = gri_Liste.CurrentRowIndex;

                    frmMain.DefInstance.Action_Nodes_Supprimer();
                    f_Me_Placer_au_Premier_Plan();

                    gri_Liste.CurrentRowIndex = li_index;
                }
            }
        }
        /// <summary>
        /// Returns false when the grid reports no current task, signalled by an id below 0.
        /// Otherwise it makes that task the main form's selection, optionally centred on it, and
        /// returns true. Callers use the result to decide whether to run their action.
        /// </summary>
        private bool Action_Node_SelectionnerTache(bool p_Centrer)
        {
            long li_IdTache;

            li_IdTache = Grille_Get_Id_Tache_Courant();
            if (li_IdTache > -1L)
            {
                frmMain.DefInstance.Action_Selectionner_Tache(li_IdTache, p_Centrer);
                return true;
            }
            return false;
        }
        #endregion

        #region Actions Export ----------------------------------------------
        /// <summary>
        /// The drop-down is closed before the save dialog opens. `_Id_TypeExport` must be set
        /// before `Grille_Exporter_Fichier` runs because that method reads it. The form is re-laid
        /// out for the chosen type afterwards.
        /// </summary>
        private void Action_Exporter(eTypeExportFichier p_Id_Export, ToolStripItem p_Item)
        {
            btn_ts_Actions_Export.HideDropDown();
            _Id_TypeExport = p_Id_Export;
            Grille_Exporter_Fichier();
            Formulaire_Agencer_Export(p_Id_Export, p_Item);
        }
#endregion

        #region Options = Trier | Page dédiée -------------------------------
        /// <summary>
        /// Resets the three sort slots to empty and ascending, clears the page-break field and
        /// unchecks every break and total option. Empty strings are stored in Tag so later
        /// `Tag.ToString()` calls are not run on null.
        /// </summary>
        private void Options_Initialiser_Tri_Impression()
        {
            for (int li_Index = 0; li_Index <= 2; li_Index++)
            {
                _tab_txt_Sort[li_Index].BoxText = "";
                _tab_txt_Sort[li_Index].Tag = "";
                _tab_rad_SortAsc[li_Index].Checked = true;
                _tab_rad_SortDesc[li_Index].Checked = false;
            }
            txt_PageBreak.BoxText = "";
            txt_PageBreak.Tag = "";
            chk_PageBreak.Checked = false;
            chk_BreakSumPrinted.Checked = false;
            chk_ReportSumPrinted.Checked = false;
        }

        /// <summary>
        /// p_Index :
        /// - 0, 1 ,2 pour les tris
        /// - 3 pour page dédiée
        /// </summary>
        /// <param name="p_Index"></param>
        /// <remarks></remarks>
        private void Options_Ouvrir_Picker_Champ(int p_Index)
        {
            // Index 0 to 2 selects a sort slot and any other value selects the page-break box. The
            // picker opens just below and to the right, offset by `Width - BoxWidth`. For example,
            // a box 200 wide with a `BoxWidth` of 150 shifts X by 50.
            Rectangle lrec_tmp;
            frmPickerTreeView lfrm_PickerTreeView = new frmPickerTreeView(_oBag);
            CalreVo.Controls.VSTextBox oTxtBox;

            oTxtBox = p_Index < 3 ? _tab_txt_Sort[p_Index] : txt_PageBreak;

            if (p_Index < 3)
            {
                lrec_tmp = oTxtBox.RectangleToScreen(oTxtBox.ClientRectangle);
                lrec_tmp.X += oTxtBox.Width - oTxtBox.BoxWidth;
            }
            else
            {
                lrec_tmp = oTxtBox.RectangleToScreen(oTxtBox.ClientRectangle);
                lrec_tmp.X += oTxtBox.Width - oTxtBox.BoxWidth;
            }
            lfrm_PickerTreeView.Location = lrec_tmp.Location;
            lfrm_PickerTreeView.dt_Champ = _dt_ChampRef;
            lfrm_PickerTreeView.dt_Groupe = _dt_Groupe;
            lfrm_PickerTreeView.Flag_Picker_Filtre = false;
            lfrm_PickerTreeView.Formulaire_Configurer(_oPlanning.Type_Planning);
            if (lfrm_PickerTreeView.ShowDialog(this) == DialogResult.OK)
            {
                // Choosing "?" clears the slot, compared regardless of case, kana type and width.
                // Clearing the page-break field also unchecks page break and re-lays out the print
                // options.
                if (CultureInfo.CurrentCulture.CompareInfo.Compare(lfrm_PickerTreeView.Code_Choisi, "?", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0)
                {
                    oTxtBox.BoxText = "";
                    oTxtBox.Tag = "";
                    if (p_Index == 3)
                    {
                        chk_PageBreak.Checked = false;
                        Options_Agencer_Impression();
                    }

                    Select(true, true);
                }
                else
                {
                    // Any other code is validated and written into the box by
                    // `Options_Remplir_TextBox`, and focus returns to the box.
                    Options_Remplir_TextBox(p_Index, lfrm_PickerTreeView.Code_Choisi);
                    oTxtBox.Select();
                }
            }
            // The picker is disposed whatever the dialog result. The form is then re-laid out and
            // marked for recalculation, even when the dialog was cancelled.
            lfrm_PickerTreeView.Dispose();
            Formulaire_Agencer();
            Formulaire_Demande_Recalcul();
        }
        /// <summary>
        /// Index 0 to 2 targets a sort box and other values target the page-break box. A null or
        /// empty field name leaves the box unchanged.
        /// </summary>
        private void Options_Remplir_TextBox(int p_Index, string p_FieldName)
        {
            dsListeConfig.dtListeChampRow lRow_Champ;
            CalreVo.Controls.VSTextBox lTxtBox;

            if (p_Index < 3)
                lTxtBox = _tab_txt_Sort[p_Index];
            else
                lTxtBox = txt_PageBreak;

            if (p_FieldName == null || p_FieldName.Length == 0)
                return;

            // The field code is looked up by primary key in the reference field table. It is
            // accepted only if it exists and is enabled for the grid, in which case Tag gets the
            // code and BoxText its long name. Otherwise a warning naming the field is shown and
            // the box keeps its previous contents.
            lRow_Champ = (dsListeConfig.dtListeChampRow)_dt_ChampRef.Rows.Find(p_FieldName);
            if (lRow_Champ != null && lRow_Champ.GridEnabled == true)
            {
                lTxtBox.Tag = p_FieldName;
                lTxtBox.BoxText = lRow_Champ.LongName;
            }
            else
            {
                _oLocal.GetText(Asy.Id_Res, "_#1656", "Ouverture d'une liste");
                string INFORM_CONFIG_ACCES_DATA;
                INFORM_CONFIG_ACCES_DATA = "";
                INFORM_CONFIG_ACCES_DATA = _oLocal.GetText(Asy.Id_Res, "_#1672", "La donnée '%1'%/n'est pas disponible.%/Une option de tri sur cette donnée a été ignoré.", p_FieldName);
                MessageBox.Show(this, INFORM_CONFIG_ACCES_DATA, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion

        #region Options = Trier | Page dédiée
        /// <summary>
        /// p_IndexSort : 0 , 1, 2
        /// </summary>
        /// <param name="p_IndexSort"></param>
        /// <remarks></remarks>
        private void Options_Agencer_Tri(int p_IndexSort)
        {
            // The direction panel of the first sort slot is always enabled. Slots 1 and 2 enable
            // theirs only when a field is set, which requires their Tag to be non-null.
            switch (p_IndexSort)
            {
                case 0:
                    {
                        pan_SortSens0.Enabled = true;
                        break;
                    }
                case 1:
                    {
                        pan_SortSens1.Enabled = txt_Sort1.Tag.ToString().Length > 0;
                        break;
                    }
                case 2:
                    {
                        pan_SortSens2.Enabled = txt_Sort2.Tag.ToString().Length > 0;
                        break;
                    }
            }
        }
        /// <summary>
        /// Marks the fields the query must load. Slot 0 is always required, even when its Tag is
        /// empty. Slots 1 and 2 and the page-break field are required only when set. Each Tag must
        /// be non-null.
        /// </summary>
        private void Options_Require_SQL_Sort()
        {
            for (int i = 0; i <= 2; i++)
            {
                if (_tab_txt_Sort[i].Tag.ToString().Length > 0 || i == 0)
                    _dt_ChampRef.RequireField((string)_tab_txt_Sort[i].Tag);
            }
            if (txt_PageBreak.Tag.ToString().Length > 0)
                _dt_ChampRef.RequireField((string)txt_PageBreak.Tag);
        }
        /// <summary>
        /// Joins the set sort fields in slot order with " , " and appends " DESC" when descending
        /// is checked. For example, slot 0 = A ascending, slot 1 empty and slot 2 = B descending
        /// gives "A , B DESC". With no field set the result is "".
        /// </summary>
        private string Options_Construire_SQL_Sort()
        {
            string ReturnField = "";

            for (int i = 0; i <= 2; i++)
            {
                if (_tab_txt_Sort[i].Tag.ToString().Length > 0)
                {
                    if (ReturnField.Length > 0)
                        ReturnField += " , ";
                    ReturnField += (string)_tab_txt_Sort[i].Tag;
                    if (_tab_rad_SortDesc[i].Checked == true)
                        ReturnField += " DESC";
                }
            }
            return ReturnField;
        }
        #endregion

        #region Grille manipulations = Exporter
        private void Grille_Exporter_Tableur()
        {
            // `_Id_Tableur` 1 means OpenOffice. Any other value falls back to Excel, both for the
            // progress title and for the export call below.
            if (_Id_Tableur == 1)
            {
                //openoffice
                _oBag.Progression.Titre = _oLocal.GetText(Asy.Id_Res, "_#1673", "Export %1 de la liste", "OpenOffice");
            }
            else
            {
                _oBag.Progression.Titre = _oLocal.GetText(Asy.Id_Res, "_#1673", "Export %1 de la liste", "Excel");
            }

            _oBag.Progression.EtatText = _oLocal.GetText(Asy.Id_Res, "_#0914", "Etat");
            _oBag.Progression.AfficherBoutonAnnuler = true;
            // The progress window is started before any rebuild, so the cancel button is available
            // while the list is rebuilt.
            _oBag.Progression.Start();


            // On recalcule la liste si nécessaire
            if (_Flag_RecalculerListe == true)
            {
                _oBag.Progression.ModifierProgression1(2, _oLocal.GetText(Asy.Id_Res, "_#1669", "Construction de la liste"));

                // The view's current sort string is saved and reassigned after `Grille_Charger`,
                // so the reloaded grid keeps the order shown before the export.
                string Ls_Sort = _dv_Liste.Sort;
                Grille_Charger(false);
                _dv_Liste.Sort = Ls_Sort;

                // A cancel during the rebuild stops the progress window and abandons the export.
                if (_oBag.Progression.ArretDemande == true)
                {
                    _oBag.Progression.Stop();
                    return;
                }
            }

            // Titre de la grille
            if (txt_Nom_liste.Visible == true)
                gri_Liste.CaptionText = txt_Nom_liste.BoxText;
            else
                gri_Liste.CaptionText = _oBag.Local.GetText(Asy.Id_Res, "_#4055", "Recherche de tâches(s)");
            // Millésime
            gri_Liste.Date_Rapport = _oBag.Local.GetText(Asy.Id_Res, "_#4054", "Export du %1 à %2", DateTime.Now.ToShortDateString(), DateTime.Now.ToLongTimeString());

            //
            if (_Id_Tableur == 1)
            {
                //Export au format OpenOffice
                gri_Liste.ExportOpenOffice();
            }
            else
            {
                //Export au format Excel
                gri_Liste.ExportExcel();
            }

            // Any exception from stopping the progress window is ignored here, so the export
            // counts as finished either way.
            try
            {
                _oBag.Progression.Stop();
            }
            catch (Exception ex)
            {
            }
        }
        private void Grille_Exporter_Fichier()
        {
            string ls_Caption;
            SaveFileDialog lFile = new SaveFileDialog();
            string Ls_Ext, Ls_Type, Ls_Code;
            bool Lfb_Resultat = false;

            // The file extension, type description and localisation key all come from attributes
            // of the `_Id_TypeExport` enum value.
            Ls_Ext = claEnumAcces.GetAttribut_Source(_Id_TypeExport);
            Ls_Type = claEnumAcces.GetDescription(_Id_TypeExport);
            Ls_Code = claEnumAcces.GetCodeLocalisation(_Id_TypeExport);

            lFile.Title = _oBag.Local.GetText(Asy.Id_Res, "_#3144", "Exporter dans un fichier");

            string IMPORT_EXPORT_DIRECTORY;
            // The starting folder is the one remembered for this planning file and list id. When
            // none is stored, the user's Personal folder is used.
            IMPORT_EXPORT_DIRECTORY = _oBag.UserGlobalSettings.getRepertoire(_oPlanning.FileInfo.FileName, _IdModif);

            if (string.IsNullOrEmpty(IMPORT_EXPORT_DIRECTORY))
                lFile.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            else
                lFile.InitialDirectory = IMPORT_EXPORT_DIRECTORY;

            // The default file name is taken from the search title in search mode, from a generic
            // list title for a new list, and otherwise from the saved list's label.
            if (_Flag_ModeRecherche)
                ls_Caption = _oLocal.GetText(Asy.Id_Res, "_#0961", "Recherche de tâche(s)");
            else if (_ModeSaisie == eModeSaisie.Nouvelle_liste)
                ls_Caption = _oLocal.GetText(Asy.Id_Res, "_#1649", "Liste de tâche(s)");
            else
                ls_Caption = _RowModif.LIB_LISTE_PARAMETRABLE;

            // The Excel type gets a file name with a timestamp suffix and shows no dialog. The
            // other types show a save dialog, and cancelling it returns before the progress window
            // starts.
            if (_Id_TypeExport == eTypeExportFichier.Excel)
            {
                // open xml
                lFile.FileName = FileTools.Convert_String_to_FileName(ls_Caption) + "_" + DateTimeTools.NowToFileNameString() + "." + Ls_Ext;
            }
            else
            {
                lFile.FileName = FileTools.Convert_String_to_FileName(ls_Caption) + "." + Ls_Ext;
                lFile.DefaultExt = Ls_Ext;
                // Builds a two-entry filter: the localised type with `*.ext`, then all files.
                // `FilterIndex` 1 preselects the first entry.
                lFile.Filter = _oBag.Local.GetText(Asy.Id_Res, Ls_Code, Ls_Type) + "|*." + Ls_Ext + "|" + _oBag.Local.GetText(Asy.Id_Res, "_#1309", "Tous les fichiers") + " (*.*)|*.*";
                lFile.FilterIndex = 1;
                lFile.RestoreDirectory = true;
                if (lFile.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
            }

            _oBag.Progression.Titre = _oLocal.GetText(Asy.Id_Res, "_#3144", "Exporter dans un fichier");
            _oBag.Progression.EtatText = _oLocal.GetText(Asy.Id_Res, "_#0914", "Etat");
            _oBag.Progression.AfficherBoutonAnnuler = true;
            _oBag.Progression.Start();

            // On recalcule la liste si nécessaire
            if (_Flag_RecalculerListe == true)
            {
                // Unlike the spreadsheet export, this rebuild does not save or reassign the view's
                // sort string.
                _oBag.Progression.ModifierProgression1(2, _oLocal.GetText(Asy.Id_Res, "_#1669", "Construction de la liste"));

                Grille_Charger(false);

                if (_oBag.Progression.ArretDemande == true)
                {
                    _oBag.Progression.Stop();
                    return;
                }
            }
            // Titre de la grille
            if (txt_Nom_liste.Visible == true)
                gri_Liste.CaptionText = txt_Nom_liste.BoxText;
            else
                gri_Liste.CaptionText = _oBag.Local.GetText(Asy.Id_Res, "_#4055", "Recherche de tâches(s)");
            // Millésime
            gri_Liste.Date_Rapport = _oBag.Local.GetText(Asy.Id_Res, "_#4054", "Export du %1 à %2", DateTime.Now.ToShortDateString(), DateTime.Now.ToLongTimeString());

            // Exporter
            try
            {
                // Each type maps to a writer: both Excel types use OpenXML, and the CSV types use
                // ";", "," or a tab character as separator. An unknown type leaves the result
                // false.
                switch (_Id_TypeExport)
                {
                    case eTypeExportFichier.Excel:
                        { 
                        // For this type the file is written in the Personal folder under the
                        // generated name, not in a chosen location.
                        Lfb_Resultat = gri_Liste.ExportOpenXML(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), lFile.FileName));
                        break;
                        }
                    case eTypeExportFichier.XLSX:
                        {
                        Lfb_Resultat = gri_Liste.ExportOpenXML(lFile.FileName);
                        break;
                        }
                    case eTypeExportFichier.CsvFR:
                        {
                        Lfb_Resultat = gri_Liste.ExportCSV(lFile.FileName, ";");
                        break;
                        }
                    case eTypeExportFichier.CsvEN:
                        {
                        Lfb_Resultat = gri_Liste.ExportCSV(lFile.FileName, ",");
                        break;
                        }
                    case eTypeExportFichier.CSV_Separateur_Tabulation:
                        {
                        Lfb_Resultat = gri_Liste.ExportCSV(lFile.FileName, ((char)9).ToString());
                        break;
                        }

                    default:
                        {
                        Lfb_Resultat = false;
                        break;
                        }
                }
            }
            catch (Exception ex)
            {
                try
                {
                    // A failed write shows the exception text in a warning, and `Lfb_Resultat`
                    // stays false, so nothing is opened below. An error while showing that message
                    // is ignored.
                    MessageBox.Show(this, _oBag.Local.GetText(Asy.Id_Res, "_#1310", "Echec à l'enregistrement du fichier : %1", Environment.NewLine + ex.Message), "DirectPlanning 4", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                catch (Exception ex1)
                {
                }
            }
            try
            {
                _oBag.Progression.Stop();
            }
            catch (Exception ex)
            {
            }
            // Pending window messages are processed so the progress window can close and repaint
            // before the next message box or shell launch.
            System.Windows.Forms.Application.DoEvents();

            //Ouvrir dans le tableur
            try
            {
                // On success the Excel type opens the file itself through its file association.
                // The other types ask whether to open the export folder.
                if (Lfb_Resultat == true)
                {

                    // Exporté avec succès, proposer d'ouvrir le dossier

                    if (_Id_TypeExport == eTypeExportFichier.Excel)
                    {
                        // open xml
                        Process.Start(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), lFile.FileName));
                    }
                    else
                    {
                        if (MessageBox.Show(this, _oBag.Local.GetText(Asy.Id_Res, "_#4052", "Le fichier d'export a été créé avec succès.%/Désirez-vous ouvrir le répertoire d'export ?"), "DirectPlanning 4", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                            Process.Start(Path.GetDirectoryName(lFile.FileName));

                        //enregistre le nouveau repertoire
                        if (_oPlanning.FileInfo.Est_Fichier == false)
                        {
                            // The folder is remembered for this planning file and list id only
                            // when the planning's `Est_Fichier` is false.
                            _oBag.UserGlobalSettings.AddRepertoireListeParametrable(_oPlanning.FileInfo.FileName, _IdModif, Path.GetDirectoryName(lFile.FileName));
                        }
                        
                    }
                }
            }
            catch (Exception ex)
            {
                // Rien à faire
            }
        }
        /// <summary>
        /// Builds list parameters from the form's current inputs, loads them into the parameter
        /// object's dataset and runs its export in manual mode. If loading the dataset fails, no
        /// message is shown and only the progress window is stopped.
        /// </summary>
        private void f_Export_Automatique_Liste()
        {
            claXMLListeParamTache lXML_Param;

            lXML_Param = new claXMLListeParamTache();
            _oListeParam.Initialiser();
            // The step handler is attached before loading and detached at the end, so the
            // parameter object's progress events drive the shared progress bar only during this
            // run.
            _oListeParam.ProcessingStep += f_ProcessExportAutomatique;
            _oBag.Progression.Titre = _oLocal.GetText(Asy.Id_Res, "_#3144", "Exporter dans un fichier");
            _oBag.Progression.EtatText = _oLocal.GetText(Asy.Id_Res, "_#0914", "Etat");
            _oBag.Progression.AfficherBoutonAnnuler = true;
            _oBag.Progression.Start();
            Formulaire_Positionne_Saisie(ref lXML_Param);
            _oListeParam.Origine = lXML_Param;
            _oListeParam.Nom_Liste = txt_Nom_liste.BoxText;
            if (_oListeParam.Liste_Charger_Dataset(false) == true)
            {
                if (_oListeParam.Exporter(eModeExportAutomatique.Manuel) == true)
                {
                    _oBag.Progression.Stop();
                    MessageBox.Show(this, _oBag.Local.GetText(Asy.Id_Res, "_#4094", "Export automatique réalisé avec succès"), "Export", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    _oBag.Progression.Stop();
                    MessageBox.Show(this, _oBag.Local.GetText(Asy.Id_Res, "_#4095", "Export automatique en échec"), "Export", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            _oListeParam.ProcessingStep -= f_ProcessExportAutomatique;
            _oBag.Progression.Stop();
        }
        /// <summary>
        /// The step percentage is cast to short before it is passed to the progress window.
        /// </summary>
        private void f_ProcessExportAutomatique(object sender, CalreVo.Controls.VSProcessingStepEventArgs e)
        {
            _oBag.Progression.ModifierProgression1((short)e.StepPourcent, e.StepText);
        }
        #endregion

        #region Page dédiée --- Imprimer
        /// <summary>
        /// Page breaks apply only while the page-break box is checked. They are then grouped on the
        /// field code stored in that box's Tag, and an empty mapping name turns breaks off.
        /// `InitPrint` is called last so the grid prints with these settings.
        /// </summary>
        private void Grille_Configurer_impression()
        {
            CalreVo.Controls.VSDataGrid lgConfig;

            lgConfig = gri_Liste;

            if (chk_PageBreak.Checked == true)
            {
                lgConfig.BreakMappingName = (string)txt_PageBreak.Tag;
                lgConfig.BreakSumPrinted = chk_BreakSumPrinted.Checked;
            }
            else
            {
                lgConfig.BreakMappingName = "";
                lgConfig.BreakSumPrinted = false;
            }
            lgConfig.ReportSumPrinted = chk_ReportSumPrinted.Checked;
            lgConfig.BreakSumText = _oLocal.GetText(Asy.Id_Res, "_#0988", "Sous-total");
            lgConfig.ReportSumText = _oLocal.GetText(Asy.Id_Res, "_#0989", "Total général");

            lgConfig.InitPrint();
        }
        /// <summary>
        /// Runs for each printed page. It resets scale and margins, prints the footer, fits the
        /// scale to the grid's total column width and row height, then prints the title.
        /// </summary>
        private void PrintDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            _Win_Print.NewPage();
            _Win_Print.Reinitialiser_Echelle_et_Marges(e);
            _Win_Print.Imprimer_bas_page(e, false);
            _Win_Print.Ajuster_Echelle_Impression(e, gri_Liste.AllColumnsWidth, gri_Liste.AllRowsHeight);

            _Win_Print.Imprimer_Titre(e, Text);

            // Paragraph 0 is the grid. Once the grid reports no more pages, the printer moves to
            // the next paragraph and sets its Y 24 units below the last printed grid row.
            if (_Win_Print.Paragraph == 0)
            {
                gri_Liste.PrintPage(e, _Win_Print.PrintScale);

                if (!e.HasMorePages)
                {
                    _Win_Print.NextParagraph();
                    _Win_Print.Y = gri_Liste.CurrentYPrint + 24;
                }
            }
        }
#endregion

        #region événements n’entraînant pas de modifications --- Options / Param
        /// <summary>
        /// Changes made while the form is still loading are ignored. After that, the list is
        /// flagged for recalculation and the restriction controls are re-laid out.
        /// </summary>
        private void chk_Rest_Apres_CheckedChanged(object sender, EventArgs e)
        {
            if (_FormulaireCharge == true)
            {
                Formulaire_Demande_Recalcul();
                Options_Agencer_Restriction();
            }
        }
        /// <summary>
        /// Uses the same load guard and reaction as the other restriction option handlers.
        /// </summary>
        private void rad_Rest_xxx_xxx_CheckedChanged(object sender, EventArgs e)
        {
            if (_FormulaireCharge == true)
            {
                Formulaire_Demande_Recalcul();
                Options_Agencer_Restriction();
            }
        }
        /// <summary>
        /// Uses the same guard. The restriction layout is refreshed after the list is marked for
        /// recalculation.
        /// </summary>
        private void chk_Rest_Ressource_CheckedChanged(object sender, EventArgs e)
        {
            if (_FormulaireCharge == true)
            {
                Formulaire_Demande_Recalcul();
                Options_Agencer_Restriction();
            }
        }
        /// <summary>
        /// Uses the same load guard. The alert option instead refreshes the family-only option
        /// layout.
        /// </summary>
        private void chk_Option_Alerte_CheckedChanged(object sender, EventArgs e)
        {
            if (_FormulaireCharge == true)
            {
                Formulaire_Demande_Recalcul();
                Options_Agencer_Uniquement_Famille();
            }
        }
        #endregion
    }
}
