/*
 * Saves and restores the settings of a configurable list form: export options, sort and print
 * choices, displayed columns, window geometry, and up to ten filter slots with their field and
 * value pickers. Each Selection_Enregistrer_* method copies the current controls into a
 * claXMLListeParam* object. Each matching Selection_Positionner_* method writes such an object
 * back into the controls. The shared state is the field reference table _dt_ChampRef, keyed by
 * field name, and the control arrays _tab_txt_Sort, _tab_rad_SortAsc/Desc and _tab_txt_Filtre. A
 * sort or filter slot is in use when its Tag holds a field name and free when the Tag is empty.
 * Filter changes end with Formulaire_Agencer and/or Formulaire_Demande_Recalcul so the form is
 * laid out again and asks for a recalculation.
 */
namespace DirectPlanning.WinLayer
{
    using System;
    using System.Diagnostics;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Data;
    using System.IO;
    using System.Collections.Generic;
    using System.Linq;

    using CalreVo.Controls;
    using CalreVo.Tools;

    using DirectPlanning.AppLayer;
    using NetworkShares;

    public partial class frmDetailListeParametrable : DirectPlanning.WinLayer.frmDetailRoot
    {

        #region __ AFFICHAGE DE L'ONGLET Avancé __


        /// <summary>
        /// Copies the Advanced-tab export controls into the given export object. Mode and Type are
        /// assigned only when their combo has a selection; otherwise the object keeps its previous
        /// values.
        /// </summary>
        public void Selection_Enregistrer_Export(claXMLListeParamExportAutomatique p_ExportAutomatique)
        {
            p_ExportAutomatique.Activer = chk_Export_Active.Checked;

            if (cbo_Export_Mode.SelectedItem != null)
            {
                p_ExportAutomatique.Mode = (eModeExportAutomatique)((cboItem)cbo_Export_Mode.SelectedItem).Valeur;
            }
            if (cbo_Export_Type.SelectedItem != null)
            {
                p_ExportAutomatique.Type = (eTypeExportFichier)((cboItem)cbo_Export_Type.SelectedItem).Valeur;
            }

            // The numeric box value is converted to an integer number of days to keep.
            p_ExportAutomatique.Nb_Jour_Conserver = Convert.ToInt32(txt_Export_Nb_jours.Value);
            p_ExportAutomatique.Horodage = chk_Export_Horodatage.Checked;

            // On remplace le nom par celui par défaut uniquement si le nom d'export n'est pas le nom de la liste ET que la case est cochée
            if (String.Compare(p_ExportAutomatique.Nom_Fichier, txt_Nom_liste.Text, true) != 0 && chk_Change_Nom.Checked == true)
            {
                // Example: saved name "Export_A", list named "Planning", box checked gives the
                // name typed in txt_Export_NomFichier. If the saved name were "planning", the
                // case-insensitive compare matches and the else branch runs even with the box
                // checked.
                p_ExportAutomatique.Nom_Fichier = (string)(txt_Export_NomFichier.Value);
            }
            else
            {
                // Reached when the saved name already equals the list name (ignoring case) or
                // chk_Change_Nom is unchecked; the export file name then follows the list name.
                p_ExportAutomatique.Nom_Fichier = txt_Nom_liste.Text;
            }

            // The directory is copied as shown in the box, with no check here. The browse method
            // further down is what fills this box with a network path.
            p_ExportAutomatique.Repertoire = (string)(txt_Export_Repertoire.Value);
        }

        #endregion

        #region __ ENREGISTREMENT ET AFFICHAGE DES OPTIONS DE TRI & IMPRESSION __


        /// <summary>
        /// Adds sort entries to the existing p_ListParam.Tableau_Tri list, which nothing here
        /// clears, and replaces the print settings with a new object.
        /// </summary>
        private void Selection_Enregistrer_Tri_Impression(claXMLListeParamTache p_ListParam)
        {
            // Stockage des modalités de tri principal, secondaire et tertiaire
            var list_tri = p_ListParam.Tableau_Tri;

            // Slots 0 to 2 are the primary, secondary and tertiary sort boxes. A slot whose Tag is
            // null or empty is skipped, so saved indexes can have gaps: filling only slots 0 and 2
            // stores entries with Index 0 and 2.
            for (int i = 0; i <= 2; i++)
            {
                if (!String.IsNullOrEmpty((string)_tab_txt_Sort[i].Tag))
                {
                    claXMLListeParamTri oXmlTri = new claXMLListeParamTri();

                    // The slot number is stored so Selection_Positionner_Tri_Impression can put
                    // the field back in the same box.
                    oXmlTri.Index = (short)i;
                    oXmlTri.FieldName = (string)_tab_txt_Sort[i].Tag;
                    // Only the ascending radio is read; an unchecked ascending radio is saved as
                    // Ascending = false.
                    oXmlTri.Ascending = (_tab_rad_SortAsc[i].Checked);

                    list_tri.Add(oXmlTri);
                }
            }
            // Stockage des modalités d'impression
            // -----------------------------------

            p_ListParam.Impression = new claXMLListeParamImpression();

            claXMLListeParamImpression oImpr = p_ListParam.Impression;

            // As with the sort boxes, the Tag holds the field name, not the displayed label.
            oImpr.BreakFieldName = (string)txt_PageBreak.Tag;
            oImpr.PageBreak = chk_PageBreak.Checked;
            oImpr.BreakSumPrinted = chk_BreakSumPrinted.Checked;
            oImpr.ReportSumPrinted = chk_ReportSumPrinted.Checked;

            // Orientation, paper size and margins come from form fields rather than controls.
            // Selection_Positionner_Tri_Impression writes them back into the same fields.
            oImpr.Landscape = _Flag_Landscape;
            oImpr.Papersize = _papersize;
            oImpr.Margins = _margins;
        }

        /// <summary>
        /// Resets the sort and print options first, then fills the sort slots, then the print
        /// options, then lays the options out. When _ZoneDonnee_Forcee is set, p_Tableau_Tri is
        /// ignored entirely and fixed key columns are used instead.
        /// </summary>
        private void Selection_Positionner_Tri_Impression(List<claXMLListeParamTri> p_Tableau_Tri, claXMLListeParamImpression p_Impression)
        {
            Options_Initialiser_Tri_Impression();

            // Restitution du ZoneDonnee forcé s'il existe //
            if (_ZoneDonnee_Forcee != null)
            {
                // Restitution des colonnes clés du ZoneDonnee forcé si nécessaire //
                if (String.Compare(_ZoneDonnee_Forcee.TypeDonnee, "GROUPE_RESSOURCE", true) == 0 || String.Compare(_ZoneDonnee_Forcee.TypeDonnee, "RESSOURCE", true) == 0)
                {
                    // For a group-resource or resource zone (type compared ignoring case), the
                    // order is group label, resource label, then task start date. Any other forced
                    // zone sorts only by start date. The direction radios are not touched in this
                    // branch.
                    Options_Remplir_TextBox(0, "LIB_GROUPE_RESSOURCE");
                    Options_Remplir_TextBox(1, "LIB_RESSOURCE");
                    Options_Remplir_TextBox(2, "DATE_DEBUT_TACHE");
                }
                else
                {
                    Options_Remplir_TextBox(0, "DATE_DEBUT_TACHE");
                }
            }
            else
            {
                // Restitution des colonnes de tri //
                foreach (claXMLListeParamTri oTri in p_Tableau_Tri)
                {
                    // An entry is restored only if its field name is non-empty, its index is
                    // within 0..2 and the field exists in _dt_ChampRef. A saved index of 3 or a
                    // field that no longer exists is skipped without a message, unlike columns.
                    if (oTri.FieldName.Length > 0 && oTri.Index >= 0 && oTri.Index <= 2 && _dt_ChampRef.Rows.Find(oTri.FieldName) != null)
                    {
                        this.Options_Remplir_TextBox(oTri.Index, oTri.FieldName);

                        // Both radios are set so exactly one of the pair is checked.
                        this._tab_rad_SortAsc[oTri.Index].Checked = oTri.Ascending;
                        this._tab_rad_SortDesc[oTri.Index].Checked = !oTri.Ascending;
                    }
                }
            }

            // Restitution des options d'impression et des sauts de page //
            if (p_Impression != null)
            {
                // Skipped when p_Impression is null; the print controls and fields then keep what
                // Options_Initialiser_Tri_Impression set.
                this.Options_Remplir_TextBox(3, p_Impression.BreakFieldName);

                chk_PageBreak.Checked = p_Impression.PageBreak;
                chk_BreakSumPrinted.Checked = p_Impression.BreakSumPrinted;
                chk_ReportSumPrinted.Checked = p_Impression.ReportSumPrinted;

                _Flag_Landscape = p_Impression.Landscape;
                _papersize = p_Impression.Papersize;
                _margins = p_Impression.Margins;
            }


            // Mettre à jour les indicateurs visuels de contrôle pour les trois options de tri,
            // de sélection de saut de page, et de la page de la liste en cours.

            Options_Agencer_Impression();
        }

        #endregion

        #region __ ENREGISTREMENT ET RESTITUTION DE LA LISTE CHAMPS __


        /// <summary>
        /// Appends the displayed columns and their widths to p_Tableau_Champs. The grid's first
        /// table style is used when one exists, because it reflects the current column order and
        /// widths; otherwise the list is built from _dt_ChampRef.
        /// </summary>
        private void Selection_Enregistrer_Champs(List<claXMLListeParamChamp> p_Tableau_Champs)
        {
            claXMLListeParamChamp oXmlChamp;

            // Record columns from the VSDataGrid
            if (gri_Liste.TableStyles.Count > 0)
            {

                // Runs over every column style in display order, since loopTo is count minus one.
                for (int i = 0, loopTo = gri_Liste.TableStyles[0].GridColumnStyles.Count - 1; i <= loopTo; i++)
                {
                    var oStyle = gri_Liste.TableStyles[0].GridColumnStyles[i];

                    oXmlChamp = new claXMLListeParamChamp();
                    oXmlChamp.FieldName = oStyle.MappingName;
                    oXmlChamp.Width = oStyle.Width;
                    p_Tableau_Champs.Add(oXmlChamp);
                }
            }
            else
            {
                // Checked rows with Order 0 or more come first, sorted by Order. Checked rows with
                // Order -1 follow, sorted by PickerPosition. Example: A (Order 1), B (Order 0), C
                // (Order -1) gives B, A, C. Rows with an Order below -1 match neither filter.
                foreach (DataRow odRow in _dt_ChampRef.Select("Order > -1 and Checked=True", "Order"))
                {
                    var oRow = (dsListeConfig.dtListeChampRow)odRow;
                    oXmlChamp = new claXMLListeParamChamp();
                    oXmlChamp.FieldName = oRow.FieldName;
                    oXmlChamp.Width = oRow.Width;
                    p_Tableau_Champs.Add(oXmlChamp);
                }

                    foreach (DataRow odRow in _dt_ChampRef.Select("Order = -1 and Checked=True", "PickerPosition"))
                    {
                    var oRow = (dsListeConfig.dtListeChampRow)odRow;
                    oXmlChamp = new claXMLListeParamChamp();
                    oXmlChamp.FieldName = oRow.FieldName;
                    oXmlChamp.Width = oRow.Width;
                    p_Tableau_Champs.Add(oXmlChamp);
                    }
            }
        }

        /// <summary>
        /// Applies a saved column list to _dt_ChampRef and returns true when at least one column
        /// was placed. Order counts only accepted fields, so gaps close up: saved [X, missing, Y]
        /// gives X Order 0, Y Order 1, and one warning.
        /// </summary>
        private bool Selection_Positionner_Champs(List<claXMLListeParamChamp> p_Tableau_Champs)
        {
            // Restitution des champs dans l'ordre décrit dans le XML, 
            // au sein de la liste affichée. 

            int index = 0;

            var m = _oLocal.GetText(Asy.Id_Res, "_#1656", "Ouverture d'une liste");

            bool ok;

            foreach (claXMLListeParamChamp oChamp in p_Tableau_Champs)
            {
                ok = false;

                // A field is accepted only if it exists in _dt_ChampRef and is GridEnabled;
                // otherwise ok stays false and a warning names it.
                if (_dt_ChampRef.Rows.Contains(oChamp.FieldName))
                {
                    var oRow = _dt_ChampRef.FindByFieldName(oChamp.FieldName);
                    if (oRow.GridEnabled)
                    {
                        oRow.Checked = true;
                        oRow.Order = (short)index;
                        index = index + 1;
                        // The saved width is narrowed to short, like Order.
                        oRow.Width = (short)oChamp.Width;
                        ok = true;
                    }
                }

                if (!ok)
                {
                    // One warning box is shown per rejected field.
                    MessageBox.Show(this, _oLocal.GetText(Asy.Id_Res, "_#1657", "La donnée '%1'%/n'est pas disponible, la colonne a été ignorée.", new string[] { oChamp.FieldName }), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            // Returns false for an empty list or when every field was rejected.
            return index > 0;
        }

        #endregion

        #region __ ENREGISTREMENT ET RESTITUTION DEs COTES DE FENETRE __



        private void Selection_Enregistrer_Fenetre(claXMLListeParamFenetre p_oFenetre)
        {
            // Formulaire_Sauver_Position is called before the _Last_* fields are read below.
            Formulaire_Sauver_Position();

            // The FormWindowState value is stored as its integer.
            p_oFenetre.WindowState = (int)_Last_WindowState;

            p_oFenetre.Left = _Last_Left;
            p_oFenetre.Top = _Last_Top;
            p_oFenetre.Width = _Last_Width;
            p_oFenetre.Height = _Last_Height;
        }

        /// <summary>
        /// Applies saved geometry. A Left of -1 means no saved position. Otherwise the saved size
        /// is applied and the top-left corner must fall on a connected screen, else fixed defaults
        /// are used.
        /// </summary>
        private void Selection_Positionner_Fenetre(claXMLListeParamFenetre p_oFenetre)

        {
            // The window state is applied before the position, so a Maximized or Normal state is
            // already set when bounds are assigned.
            WindowState = (FormWindowState)p_oFenetre.WindowState;

            Left = p_oFenetre.Left;
            Top = p_oFenetre.Top;

            // Vérifier que les coordonnées se trouvent dans les limites de la taille de l'écran.
            // Sinon, restituer la valeur par défaut de cette méthode.
            // ------------------------------------------------------

            if (Left == -1)
            {
                // A Left of -1 means no saved place; the window is centred at its form's size.
                Left = 0;
                Top = 0;
                StartPosition = FormStartPosition.CenterScreen;
            }
            else
            {
                // The saved size is applied only when a position was saved.
                Width = p_oFenetre.Width;
                Height = p_oFenetre.Height;
                bool ok = false;

                // Only the top-left corner is tested. A window whose corner lies on any screen is
                // accepted, even if the rest reaches past the edge. A corner left on a screen that
                // is no longer present fails the test.
                foreach (Screen aScreen in Screen.AllScreens)
                {
                    if (aScreen.Bounds.Contains(new Point(this.Left, this.Top)))
                    {
                        ok = true;
                        break;
                    }
                }

                if (!ok)
                {
                    // Restituer les valeurs anciennement par défaut de cette fonction
                    Left = -1;
                    Top = -1;
                    // The fallback size is 832 by 736, centred, in normal state.
                    Height = 736;
                    Width = 832;
                    StartPosition = FormStartPosition.CenterScreen;
                    WindowState = FormWindowState.Normal;
                }
                else

                {
                    // Manual start position keeps the Left and Top set above instead of letting
                    // the start position override them.
                    StartPosition = FormStartPosition.Manual;
                }
            }

            // Runs on every path, so a saved minimized state never reopens the window minimized.
            if (WindowState == FormWindowState.Minimized)
            {
                WindowState = FormWindowState.Normal;
            }
        }

        #endregion

        #region __ FONCTIONS LIEES AUX SAUVEGARDES D'EXPORTATIONS __

        /// <summary>
        /// Lets the user choose the export folder and stores it as a share-based path.
        /// ShareCollection.PathToShare finds the share that holds the chosen folder. The local part
        /// is then replaced by the share's name, so the stored path can be reached over the
        /// network.
        /// </summary>
        private void f_Affiche_Selection_Repertoire_Sauvegarde_Export()
        {
            var oPick = new FolderBrowserDialog();
            oPick.Description = _oBag.Local.GetText(Asy.Id_Res, "_#1237", "Veuillez sélectionner le répertoire de destination des exports.");
            oPick.RootFolder = Environment.SpecialFolder.Desktop;

            // An existing directory in the box becomes the dialog's start folder; otherwise it
            // opens at the Desktop root.
            if (Directory.Exists(txt_Export_Repertoire.BoxText))
            {
                oPick.SelectedPath = txt_Export_Repertoire.BoxText;
            }

            oPick.ShowNewFolderButton = true;

            if (oPick.ShowDialog(this.ParentForm) == DialogResult.OK)
            {
                // Only FileSystem or Special shares are accepted. The non-short-circuit |
                // evaluates both comparisons, with the same result as ||.
                var oShare = ShareCollection.PathToShare(oPick.SelectedPath);

                if (oShare != null)
                {
                    // La sélection est bonne
                    if (oShare.ShareType == ShareType.FileSystem | oShare.ShareType == ShareType.Special)
                    {
                        // On ne peut pas importer depuis un chemin local
                        if (oShare.Path.Trim().Length > 0)
                        {
                            // Il ne peut en aucun cas être plus court que le chemin local
                            if (oShare.Path.EndsWith("\\") && !oShare.ToString().EndsWith("\\") || !oShare.Path.EndsWith("\\") && oShare.ToString().EndsWith("\\"))
                            {
                                // Un seul antislash à la fin de chacun des chemins il faut les remplacer tous les 2
                                txt_Export_Repertoire.BoxText = oPick.SelectedPath.Replace(oShare.Path, oShare.ToString() + "\\");
                            }
                            else
                            {
                                // Runs when both or neither of the share's local Path and its name
                                // end with a backslash; a plain prefix swap then keeps the
                                // subfolders below the share. The other branch adds a backslash so
                                // exactly one separator sits between them.
                                txt_Export_Repertoire.BoxText = oPick.SelectedPath.Replace(oShare.Path, oShare.ToString());
                            }
                        }
                        else
                        {
                            // A share with an empty local Path stores only the share name, without
                            // the chosen subfolder.
                            txt_Export_Repertoire.BoxText = oShare.ToString();
                        }
                    }
                    else
                    {
                        // Other share types are refused with an error, and the box keeps its
                        // previous text.
                        MessageBox.Show(this, _oBag.Local.GetText(Asy.Id_Res, "_#1239", "Ce dossier n'est pas accessible par un chemin réseau, vous ne pouvez pas le sélectionner."), "DirectPlanning : " + _oBag.Local.GetText(Asy.Id_Res, "_#1240", "Sélection non valide"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    // Cela est normalement impossible mais on ne sais jamais
                    string chemin = ShareCollection.PathToUnc(oPick.SelectedPath);
                    // When no share holds the folder, the path from PathToUnc is stored as is.
                    txt_Export_Repertoire.BoxText = chemin;
                }
            }

            // Validation runs and the dialog is disposed whether the user confirmed or cancelled.
            txt_Export_Repertoire.Validate();
            oPick.Dispose();
        }

        /// <summary>
        /// Opens the export folder in Explorer only when it exists; otherwise shows an error.
        /// </summary>
        private void f_Affiche_Repertoire_Sauvegarde_Export()
        {
            if (!Directory.Exists(txt_Export_Repertoire.BoxText))
            {
                MessageBox.Show(this, _oBag.Local.GetText(Asy.Id_Res, "_#1244", "Le répertoire n'existe pas"), "DirectPlanning : " + _oBag.Local.GetText(Asy.Id_Res, "_#4107", "Configuration liste paramétrable"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                Process.Start("explorer.exe", txt_Export_Repertoire.BoxText);
            }
        }

        #endregion

        #region __ FONCTIONS LIEES AU FILTRE SELECTION __


        #region __ REMPLISSAGE FILTRE __

        /// <summary>
        /// Maps a field style to a text box column type. Both date styles give Date. TIMELG,
        /// TIMESH, LISTE, DUREE, PRIORITE and UNITE all give TimeSpan. COLOR_ID gives Integer like
        /// INTEGER_ONLY. Any style not listed, including MULTI_DATE, falls to String.
        /// </summary>
        public static eTextBoxColumnType Convert_IdStyle_to_ColumnType(eSchemaStyleChampListe p_Id_Style)
        {
            switch (p_Id_Style)
            {
                case eSchemaStyleChampListe.DATE_ONLY:
                case eSchemaStyleChampListe.DATETIME_ONLY:
                    {
                        return eTextBoxColumnType.Date;
                    }

                case eSchemaStyleChampListe.INTEGER_ONLY:
                    {
                        return eTextBoxColumnType.Integer;
                    }

                case eSchemaStyleChampListe.TIMELG:
                case eSchemaStyleChampListe.TIMESH:
                    {
                        return eTextBoxColumnType.TimeSpan;
                    }

                case eSchemaStyleChampListe.LISTE:
                case eSchemaStyleChampListe.DUREE:
                case eSchemaStyleChampListe.PRIORITE:
                case eSchemaStyleChampListe.UNITE:
                    {
                        return eTextBoxColumnType.TimeSpan;
                    }

                case eSchemaStyleChampListe.BOOLEAN_ONLY:
                    {
                        return eTextBoxColumnType.Boolean;
                    }

                case eSchemaStyleChampListe.FLOAT_ONLY:
                    {
                        return eTextBoxColumnType.Decimal;
                    }

                case eSchemaStyleChampListe.EMAIL_ONLY:
                    {
                        return eTextBoxColumnType.String;
                    }

                case eSchemaStyleChampListe.COLOR_ID:
                    {
                        return eTextBoxColumnType.Integer;
                    }

                default:
                    {
                        return eTextBoxColumnType.String;
                    }
            }
        }

        /// <summary>
        /// Filter-slot version of the mapping above. The six time and list styles give Decimal
        /// instead of TimeSpan, and MULTI_DATE gives Text; the other cases match.
        /// Filtres_Remplir_TextBox uses this one.
        /// </summary>
        public static eFilterTextBoxColumnType Convert_IdStyle_to_FilterColumnType(eSchemaStyleChampListe p_Id_Style)
        {
            switch (p_Id_Style)
            {
                case eSchemaStyleChampListe.DATE_ONLY:
                case eSchemaStyleChampListe.DATETIME_ONLY:
                    {
                        return eFilterTextBoxColumnType.Date;
                    }

                case eSchemaStyleChampListe.INTEGER_ONLY:
                    {
                        return eFilterTextBoxColumnType.Integer;
                    }

                case eSchemaStyleChampListe.TIMELG:
                case eSchemaStyleChampListe.TIMESH:
                case eSchemaStyleChampListe.LISTE:
                case eSchemaStyleChampListe.DUREE:
                case eSchemaStyleChampListe.PRIORITE:
                case eSchemaStyleChampListe.UNITE:
                    {
                        return eFilterTextBoxColumnType.Decimal;
                    }

                case eSchemaStyleChampListe.BOOLEAN_ONLY:
                    {
                        return eFilterTextBoxColumnType.Boolean;
                    }

                case eSchemaStyleChampListe.FLOAT_ONLY:
                    {
                        return eFilterTextBoxColumnType.Decimal;
                    }

                case eSchemaStyleChampListe.MULTI_DATE:
                    {
                        return eFilterTextBoxColumnType.Text;
                    }

                case eSchemaStyleChampListe.EMAIL_ONLY:
                    {
                        return eFilterTextBoxColumnType.String;
                    }

                case eSchemaStyleChampListe.COLOR_ID:
                    {
                        return eFilterTextBoxColumnType.Integer;
                    }

                default:
                    {
                        return eFilterTextBoxColumnType.String;
                    }
            }
        }

        #endregion

        #region __ PICKERS FILTRE __
        /// <summary>
    /// Permet d'ouvrir la fenêtre de sélection de champ pour le filtrage, 
    /// quand cette fenêtre doit être contextuelle à chaque zone de valeur possible,
    /// et renseigner le champ sélectionné dans la bonne zone.
    /// </summary>
        private void Filtres_Ouvrir_Picker_Champ(int p_Index)
        {
            // The picker is placed under the filter slot. p starts as the slot's rectangle in
            // screen coordinates.
            frmPickerTreeView frmPicker = new frmPickerTreeView(_oBag);
            var oTextBox = _tab_txt_Filtre[p_Index];

            var p = oTextBox.RectangleToScreen(oTextBox.ClientRectangle);
            // With a known BoxLeft, the picker starts 16 px left of the value box. Otherwise X is
            // counted from the right: slot width minus box width minus 19 for the validation
            // button, minus 19 more for each of the picker and calendar buttons. Example: width
            // 300, BoxWidth 120, picker button shown gives 300-120-19-19 = 142.
            if (oTextBox.BoxLeft != -1)
            {
                p.X += oTextBox.BoxLeft - 16;
            }
            else
            {
                // Bouton de validation
                p.X += oTextBox.Width - oTextBox.BoxWidth - (19);

                // Bouton de picker
                if (oTextBox.RbtnVisible || oTextBox.KeepRbtnSpace && !oTextBox.RbtnVisible)
                {
                    p.X -= 19;
                }

                // Second bouton de picker (date calendrier)
                if (oTextBox.Rbtn2Visible)
                {
                    p.X -= 19;
                }
            }

            // Drops the picker just below the slot.
            p.Y += oTextBox.Height;

            // The picker gets the field and group tables, is flagged as a filter picker, and is
            // configured for the current planning type.
            frmPicker.dt_Champ = _dt_ChampRef;
            frmPicker.dt_Groupe = _dt_Groupe;
            frmPicker.Flag_Picker_Filtre = true;
            frmPicker.Formulaire_Configurer(_oPlanning.Type_Planning);
            frmPicker.Location = p.Location;

            if (frmPicker.ShowDialog(this) == DialogResult.OK)
            {
                // A chosen code of "?" (any case) clears the slot and moves focus to the next
                // control.
                if (String.Compare(frmPicker.Code_Choisi, "?", true) == 0)
                {
                    this.Filtres_RAZ_Champ(oTextBox);
                    this.Select(true, true);
                }
                else
                {
                    // Any other code puts that field in the slot with an empty value and focuses
                    // the slot.
                    Filtres_Remplir_TextBox(p_Index, frmPicker.Code_Choisi, "");
                    oTextBox.Select();
                }
            }

            // After disposal, layout and recalculation are requested whether the dialog was
            // confirmed or not.
            frmPicker.Dispose();
            this.Formulaire_Agencer();
            this.Formulaire_Demande_Recalcul();
        }

        /// <summary>
    /// Permet de supprimer le champ de filtrage positionné dans la zonne de sélection
    /// </summary>
        private void Filtres_RAZ_Champ(VSFilterTextBox p_TextBox)
        {
            // Clearing the Tag is what marks the slot free for Filtres_Remplir_Slot.
            p_TextBox.LabelText = "";
            p_TextBox.BoxText = "";
            p_TextBox.Tag = "";
            p_TextBox.LbtnVisible = true;
            p_TextBox.RbtnVisible = false;
            this.Formulaire_Agencer();
            this.Formulaire_Demande_Recalcul();
        }

        /// <summary>
    /// Permet de supprimer une valeur possible du filtrage positionné dans la zone désignée
    /// </summary>
        private void Filtres_RAZ_Valeur(VSFilterTextBox p_TextBox)
        {
            // Only the value is cleared; the field, its label and its column type stay in the
            // slot.
            p_TextBox.BoxText = "";
            this.Formulaire_Agencer();
            this.Formulaire_Demande_Recalcul();
        }

        /// <summary>
        /// Needs _ZoneDonnee_Forcee to be set. Its column gets _Code_Force as its filter value when
        /// the field exists and allows filtering; the result of Filtres_Remplir_Slot is not used.
        /// </summary>
        private void Filtres_Remplir_ZoneDonnee_Forcee()
        {
            var oRow = _dt_ChampRef.FindByFieldName(_ZoneDonnee_Forcee.ColonneDonnee);
            if (oRow != null)
            {
                if (oRow.FilterEnabled)
                {
                    Filtres_Remplir_Slot(oRow.FieldName, _Code_Force);
                }
            }
        }

        /// <summary>
    /// Permet de positionner automatiquement un champ de filtrage dans la 
    /// première zone vacante
    /// </summary>
        private bool Filtres_Remplir_Slot(string p_FieldName, string p_New_Filter)
        {
            // This overload discards the value the slot held before.
            string old_Val = "";
            return Filtres_Remplir_Slot(p_FieldName, ref old_Val, p_New_Filter);
        }

        /// <summary>
    /// Permet de positionner automatiquement un champ de filtrage dans la 
    /// première zone vacante avec possibilité de retourner la valeur précédemment affichée dans cette zone.
    /// </summary>
        private bool Filtres_Remplir_Slot(string p_FieldName, ref string p_Old_Filter, string p_New_Filter)
        {
            // Tries three passes in order: reuse the slot that already filters this field, take
            // the first free slot, then overwrite the last slot with no value. An empty field name
            // returns true with nothing changed.
            bool result = false;
            p_Old_Filter = "";

            if (String.IsNullOrEmpty(p_FieldName))
            {
                return true;
            }

            // Si un champ existe déjà, écraser le filtrage de ce champ
            for (int i = 0; i <= 9; i++)
            {
                // Field names are compared with ==, so case matters. Only the value is replaced
                // here; the previous value is returned through p_Old_Filter.
                if (!String.IsNullOrEmpty((string)_tab_txt_Filtre[i].Tag) && (string)_tab_txt_Filtre[i].Tag == p_FieldName)
                {
                    p_Old_Filter = _tab_txt_Filtre[i].BoxText;
                    Filtres_Remplir_FilterTextBox_Valeur(i, p_New_Filter);
                    result = true;
                    break;
                }
            }

            if (!result)
            {
                // Sinon, utiliser la première zone vacante
                for (int i = 0; i <= 9; i++)
                {
                    // Takes the lowest-numbered slot whose Tag is empty.
                    if (String.IsNullOrEmpty((string)_tab_txt_Filtre[i].Tag))
                    {
                        Filtres_Remplir_TextBox(i, p_FieldName, p_New_Filter);
                        result = true;
                        break;
                    }
                }
            }

            // Runs only when every slot holds a field and the new value is not blank. It scans
            // from slot 9 down and takes the first slot with an empty value. Example: slots 3 and
            // 7 empty gives slot 7. p_Old_Filter stays empty in this pass and the previous one.
            if (!result && !String.IsNullOrWhiteSpace(p_New_Filter))
            {
                // Si aucun champ n'est vacant, écraser le dernier filtrage sans valeur de la liste
                for (int i = 9; i >= 0; i -= 1)
                {
                    if (String.IsNullOrEmpty(_tab_txt_Filtre[i].BoxText))
                    {
                        Filtres_Remplir_TextBox(i, p_FieldName, p_New_Filter);
                        result = true;
                        break;
                    }
                }
            }

            // False when every slot holds both a field and a value, or when no slot is free and
            // the new value is blank.
            return result;
        }

        /// <summary>
    /// Permet de remplir l'encadré du filtrage avec le label, description et champ correspondant, 
    /// le tout avec un champ présélectionné
    /// </summary>
        private void Filtres_Remplir_TextBox(int p_Index, string p_FieldName, string p_New_Filter)
        {
            // Looks the field up by the table's primary key, the field name.
            var oRow = (dsListeConfig.dtListeChampRow)_dt_ChampRef.Rows.Find(p_FieldName);

            if (oRow != null && oRow.FilterEnabled)
            {
                    var oSlot = _tab_txt_Filtre[p_Index];

                    // Setting Tag marks the slot as used. The value, date format and buttons are
                    // reset before the style-specific settings.
                    oSlot.Tag = p_FieldName;
                    oSlot.BoxText = "";
                    oSlot.SQLDateFormat = "";
                    oSlot.LbtnVisible = true;
                    oSlot.RbtnVisible = false;
                    // ColumnType must be set before the value is filled in, since
                    // Filtres_Remplir_FilterTextBox_Valeur reads it.
                    oSlot.ColumnType = Convert_IdStyle_to_FilterColumnType((eSchemaStyleChampListe)oRow.id_Style);
                    oSlot.LabelText = oRow.LongName;

                    switch ((eSchemaStyleChampListe)oRow.id_Style)
                    {
                        case eSchemaStyleChampListe.DATE_ONLY:
                        case eSchemaStyleChampListe.DATETIME_ONLY:
                        case eSchemaStyleChampListe.BOOLEAN_ONLY:
                            {
                                // Date and boolean fields always show the value-picker button.
                                // CUS_ and INTEGER_ONLY fields show it only with a join table and
                                // PickerEnabled; other styles show none.
                                oSlot.RbtnVisible = true;
                                break;
                            }

                        case eSchemaStyleChampListe.CUS_:
                        case eSchemaStyleChampListe.INTEGER_ONLY:
                            {
                                oSlot.RbtnVisible = !String.IsNullOrEmpty(oRow.JoinTable) && oRow.PickerEnabled;
                                break;
                            }
                    }

                    Filtres_Remplir_FilterTextBox_Valeur(p_Index, p_New_Filter);
            }
            else
            {
                // For an unknown or non-filterable field, the slot is left unchanged and a warning
                // is shown only when a value was being restored.
                if (p_New_Filter.Length > 0)
                {
                    _oLocal.GetText(Asy.Id_Res, "_#1656", "Ouverture d'une liste");
                    string msg = "";
                    msg = _oLocal.GetText(Asy.Id_Res, "_#1658", "La donnée '%1'%/n'est pas disponible.%/Un filtre de sélection sur cette donnée a été ignoré.", new string[] { p_FieldName });

                    MessageBox.Show(this, msg, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
    /// Permet de remplir les valeurs possibles pour le filtrage, en prenant en compte les spécificités de chaque champ
    /// </summary>
        private void Filtres_Remplir_FilterTextBox_Valeur(int p_Index, string p_New_Filter)
        {
            // For Boolean slots, "0" shows the localized NO text and "1" the localized YES text;
            // any other value is shown as given. Other column types show the value unchanged.
            var oSlot = _tab_txt_Filtre[p_Index];

            // Filtres spécifiques Champs //
            if (oSlot.ColumnType == eFilterTextBoxColumnType.Boolean)
            {
                if (String.Compare(p_New_Filter, "0", true) == 0)
                    oSlot.BoxText = _oLocal.GetText(Asy.Id_Res, "_#1659", "NON");
                else if (String.Compare(p_New_Filter, "1", true) == 0)
                    oSlot.BoxText = _oLocal.GetText(Asy.Id_Res, "_#1660", "OUI");
                else
                    oSlot.BoxText = p_New_Filter;
            }
            else
            {
                // FILTRE STANDARD //
                oSlot.BoxText = p_New_Filter;
            }
        }

        /// <summary>
    /// Permet d'appeler la fenêtre de sélection liée au champ positionné dans les filtres
    /// </summary>
        private void Filtres_Ouvrir_Picker_Valeur(int p_IndexFiltre)
        {
            // filtre_picker stays empty and is passed on as the picker's grid filter.
            string filtre_picker = "", JoinTable = "";

            // Nothing happens when the slot has no field or the field is not in _dt_ChampRef.
            if (String.IsNullOrEmpty((string)_tab_txt_Filtre[p_IndexFiltre].Tag))
            {
                return;
            }

            var oRow = _dt_ChampRef.FindByFieldName(_tab_txt_Filtre[p_IndexFiltre].Tag.ToString());
            if (oRow == null)
            {
                return;
            }

            // Spécificité pour la valeur booléenne //
            if ((eSchemaStyleChampListe)oRow.id_Style == eSchemaStyleChampListe.BOOLEAN_ONLY) JoinTable = "boolean";
            else JoinTable = oRow.JoinTable;

            // Activation du Picker spécifique en fonction du Style du champ //
            switch ((eSchemaStyleChampListe)oRow.id_Style)
            {
                // Picker de date spécifique //
                case eSchemaStyleChampListe.DATE_ONLY:
                case eSchemaStyleChampListe.DATETIME_ONLY:
                    // Date styles open the date picker instead of the code list.
                    Filtres_Ouvrir_Picker_Date(p_IndexFiltre);
                    return;

                // Picker spécifique généré dynamiquement //
                case eSchemaStyleChampListe.CUS_:
                case eSchemaStyleChampListe.BOOLEAN_ONLY:
                case eSchemaStyleChampListe.INTEGER_ONLY:
                    // Boolean fields always have the join table "boolean", so only CUS_ and
                    // INTEGER_ONLY fields can stop here for lack of a join table. Styles not
                    // listed open nothing.
                    if (String.IsNullOrEmpty(JoinTable)) return;
                    Filtres_Ouvrir_Picker_Generique(_tab_txt_Filtre[p_IndexFiltre], oRow, filtre_picker);
                    return;
            }
        }

        private void Filtres_Ouvrir_Picker_Generique(VSFilterTextBox p_TextBox, dsListeConfig.dtListeChampRow p_ChampRef, string p_filtre_picker)
        {

            // On instancie le fenêtre du Picker
            frmPickerFiltreListeParam frmPickerFiltreListeParam = new frmPickerFiltreListeParam(_oBag, ref _oPlanning);

            // Attention si le ds n'est pas présent on n'a pas le temps de l'instancier
            if (!_FormulaireCharge)
                return;

            // The join table name is set here and replaced by "boolean" below for boolean fields.
            frmPickerFiltreListeParam.Nom_DataTable = p_ChampRef.JoinTable;
            frmPickerFiltreListeParam.FiltreGrille = p_filtre_picker;

            // The slot itself is handed to the picker; this method writes no value back on OK and
            // only moves focus.
            frmPickerFiltreListeParam.TextBox = p_TextBox;

            // Chargement des données à afficher dans le Picker generique
            // Spécificité pour la valeur booléenne //

            if ((eSchemaStyleChampListe)p_ChampRef.id_Style == eSchemaStyleChampListe.BOOLEAN_ONLY)
            {
                // Boolean choices come from a locally built dataset, with single selection and the
                // code column hidden by a zero width.
                Filtres_Remplir_Liste_CodeLibelle_Boolean(out DataSet ds_ListeCodes);
                frmPickerFiltreListeParam.Nom_DataTable = "boolean";
                frmPickerFiltreListeParam.SelectionMultiplePermise = false;
                frmPickerFiltreListeParam.SelectionLibelle = false;
                frmPickerFiltreListeParam.Largeur_Colonne_Code = 0;
                frmPickerFiltreListeParam.ds_ListeCodes = ds_ListeCodes;
            }
            else
            {
                var Tri = frmPickerFiltreListeParam.Tri;
                DataSet ds_ListeCodes = null;

                // Other fields load their code/label list by join table and data number; the sort
                // setting goes in and comes back by reference.
                _oListeParam.Fill_Picker_CodeLibelle(p_ChampRef.JoinTable, (int)p_ChampRef.NumDonnee, ref ds_ListeCodes, ref Tri);

                frmPickerFiltreListeParam.Tri = Tri;

                frmPickerFiltreListeParam.ds_ListeCodes = ds_ListeCodes;

                if (frmPickerFiltreListeParam.ds_ListeCodes is null)
                {
                    // A null list shows an internal error and opens no picker.
                    MessageBox.Show(this, "Internal Error - Picker List not found", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // The code column is JoinCodColumn when set, otherwise the field's own CodColumn.
                if (p_ChampRef.JoinCodColumn.Length > 0)
                    frmPickerFiltreListeParam.Nom_Colonne_Code = p_ChampRef.JoinCodColumn;
                else
                    frmPickerFiltreListeParam.Nom_Colonne_Code = p_ChampRef.CodColumn;
                frmPickerFiltreListeParam.Nom_Colonne_Libelle = p_ChampRef.JoinDataColumn;

                frmPickerFiltreListeParam.NumDonnee = p_ChampRef.NumDonnee;

                // Multiple selection is allowed, and label-based selection follows
                // Selection_Par_Libelle.
                frmPickerFiltreListeParam.SelectionMultiplePermise = true;
                frmPickerFiltreListeParam.SelectionLibelle = Selection_Par_Libelle(p_ChampRef);
            }

            // Names starting with "id" (any case) get an Identifier code-column title. Names
            // starting with "id" or "num_" get an integer code column.
            if (p_ChampRef.FieldName.ToLower().StartsWith("id"))
            {
                frmPickerFiltreListeParam.Titre_Colonne_Code = _oLocal.GetText(Asy.Id_Res, "_#1661", "Identifiant");
            }

            if (p_ChampRef.FieldName.ToLower().StartsWith("id") || p_ChampRef.FieldName.ToLower().StartsWith("num_"))
            {
                frmPickerFiltreListeParam.Type_Colonne_Code = eTextBoxColumnType.Integer;
            }

            // Positionnement et ouverture dynamique du Picker sur le champ choisi //

            var p = p_TextBox.RectangleToScreen(p_TextBox.ClientRectangle);
            // The picker's right edge sits 19 px left of the slot's right edge, just below the
            // slot.
            p.X += p_TextBox.Width - 19;
            p.X -= frmPickerFiltreListeParam.Width;
            p.Y += p_TextBox.Height;

            // The picker is configured before its location is set.
            frmPickerFiltreListeParam.Formulaire_Configurer();
            frmPickerFiltreListeParam.Location = p.Location;


            if (frmPickerFiltreListeParam.ShowDialog(this) == DialogResult.OK)
            {
                this.Select(true, true);
            }


            frmPickerFiltreListeParam.Dispose();
            // Recalculation is requested after any outcome.
            this.Formulaire_Demande_Recalcul();
        }

        internal static bool Selection_Par_Libelle(dsListeConfig.dtListeChampRow p_ChampRef)
        {
            // True unless the field name starts with "cod", "id" or "num_" (any case) or the join
            // table is DONNEE_REF (ignoring case). Example: "LIB_RESSOURCE" with another join
            // table gives true; "id_tache" gives false.
            return !p_ChampRef.FieldName.ToLower().StartsWith("cod") && !p_ChampRef.FieldName.ToLower().StartsWith("id") && !p_ChampRef.FieldName.ToLower().StartsWith("num_") && String.Compare(p_ChampRef.JoinTable, "DONNEE_REF", true) != 0;
        }

        #endregion

        #endregion

    }
}
