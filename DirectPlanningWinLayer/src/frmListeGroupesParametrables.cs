/*
 * Shows the groups of parameterizable lists held in the planning's
 * dsListeParametrable.GROUPE_LISTE_PARAMETRABLE table in a read-only grid, and lets the user add,
 * rename, duplicate and delete them. Formulaire_Configurer drives setup in order: localize, build
 * the grid columns, bind a DataView sorted by ORDRE and limited to ID_GROUPE > 0, refresh the
 * status bar, then apply the filter and set _FormulaireCharge, which FilterChanged waits for. The
 * edit actions read the selected group's ID_GROUPE from the DataView row at the grid's current
 * index. They ask for a name through a modal frmSaisieUnique dialog, check that it is unique and
 * write directly into the typed dataset. Deletion goes through
 * claAppListeParamTache.SupprimerGroupe after checking that no list still uses the group.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using DirectPlanning.AppLayer;
using CalreVo.Kernel;
using CalreVo.Controls;

namespace DirectPlanning.WinLayer
{
    public partial class frmListeGroupesParametrables : frmListeRoot
    {
        #region "Constructeur(s) & Destructeur(s)"

        public frmListeGroupesParametrables()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passes the bag and planning to frmListeRoot; only this constructor creates _oPalette.
        /// </summary>
        public frmListeGroupesParametrables(claBag p_oBag, ClaAppPlanning p_oPlanning)
            : base(p_oBag, p_oPlanning)
        {
            InitializeComponent();
            _oPalette = new claPaletteDP();
        }

        #endregion

        #region "Méthodes Appelées depuis l'extérieur"

        /// <summary>
        /// Must run before the form is used, because it creates _dv_Liste, which the status bar,
        /// filter and actions all read. Every path shown returns true.
        /// </summary>
        public bool Formulaire_Configurer(eModeSaisie p_Mode)
        {
            base.Formulaire_Configurer(p_Mode);

            //Filtre du critère pour le cas où la syntaxe du filtre soit incorrecte. 
            // Filtre appliqué sur le dataview qui alimente la grille de liste
            _FiltreListe = "ID_GROUPE > 0";

            //rendre invisble grf_Liste filterbar 
            grf_Liste.Visible = false;

            //Localisation du form
            Formulaire_Localiser();

            // Must come before the next two calls: it assigns _dv_Liste, which
            // Formulaire_Raffraichir_Barre_Status and Grille_Filtrer_Liste dereference.
            Formulaire_Liste_Charger();

            Formulaire_Raffraichir_Liste();

            Grille_Filtrer_Liste();
            // Set only after the first filtering pass, so FilterChanged ignores any filter events
            // raised while the form is still being built.
            _FormulaireCharge = true;

            return true;
        }
        #endregion

        #region "Barre de statut"

        // Affiche le panel de statut en fonction du nombre de ligne
        // dans le dataview gri_Liste.DataSource
        private void Formulaire_Raffraichir_Barre_Status()
        {
            // Counts the filtered view, not the table. For example, 1234 visible rows give "1,234"
            // through the "#,###" format, with the separator taken from the current culture. A
            // count of 1 and a count of 0 each get their own text.
            if (_dv_Liste.Count > 1)
            {
                bar_Status_pan_0.Text = _oLocal.GetText(Asy.Id_Res, "_#2792", "%1 éléments trouvés", _dv_Liste.Count.ToString("#,###"));
            }
            else if (_dv_Liste.Count == 1)
            {
                bar_Status_pan_0.Text = _oLocal.GetText(Asy.Id_Res, "_#2793", "1 élément trouvé");
            }
            else
            {
                bar_Status_pan_0.Text = _oLocal.GetText(Asy.Id_Res, "_#2794", "Aucun élément trouvé");
            }
            bar_Status_pan_1.Text = "";
        }
        #endregion

        #region "Localisation du formulaire (libellés + évènements)"
        /// <summary>
        /// Applique la localisation les titres du formulaire, les menus, contextuels.
        /// </summary>
        /// 
        protected override void Formulaire_Localiser()
        {
            base.Formulaire_Localiser();

            // Formulaire
            Text = _oLocal.GetText(Asy.Id_Res, "_#4005", "Groupes de listes paramétrables");

            // Menus et boutons
            ts_btn_Liste_Nouveau.Text = _oLocal.GetText(Asy.Id_Res, "_#0606", "Nouveau");
            ts_btn_Liste_Nouveau.ToolTipText = _oLocal.GetText(Asy.Id_Res, "_#4008", "Nouveau groupe");
            ts_btn_Liste_Dupliquer.ToolTipText = _oLocal.GetText(Asy.Id_Res, "_#4009", "Dupliquer le groupe");
            ts_btn_Liste_Modifier.ToolTipText = _oLocal.GetText(Asy.Id_Res, "_#4010", "Modifier le groupe");
            ts_btn_Liste_Supprimer.ToolTipText = _oLocal.GetText(Asy.Id_Res, "_#4011", "Supprimer le groupe");
        }
        #endregion

        #region "Méthodes de chargement"
        /// <summary>
        /// Builds the column styles, then creates and binds the DataView, then shows the reorder
        /// buttons. Their enabled state is set later in Grille_Selection_Changed.
        /// </summary>
        protected override void Formulaire_Liste_Charger()
        {
            ListeParametrable_Init_Grille();
            ListeParametrable_Charger_Liste();
            ListeParametrable_Ajouter_MenusBoutons();
        }

        /// <summary>
        /// With p_Code null, only the status bar and the grid repaint are updated.
        /// </summary>
        public override void Formulaire_Raffraichir_Liste(object p_Code = null)
        {
            Formulaire_Raffraichir_Barre_Status();
            if (p_Code != null)
            {
                f_Select_Code(p_Code);
            }

            gri_Liste.Refresh();
        }

        private void f_Select_Code(object p_Code)
        {
            // Any exception during the search is swallowed, so a failed lookup leaves the
            // selection as it was instead of stopping the refresh.
            try
            {
                // Walks the view in displayed order and selects the first row whose cell in column
                // _IdxColCodeInterne matches p_Code. That column index is set to 0, the ORDRE
                // column, in ListeParametrable_Init_Grille.
                for (int i = 0; i <= _dv_Liste.Count - 1; i++)
                {
                    if (gri_Liste[i, _IdxColCodeInterne] == p_Code)
                    {
                        gri_Liste.Select(i);
                        return;
                    }
                }

                return;
            }
            catch (Exception)
            {
                // skip
            }
        }

        private void ListeParametrable_Init_Grille()
        {
            // Two columns are defined: index 0 is ORDRE and index 1 is LIB_GROUPE. Each cell
            // format event is routed to Grille_FormatterCellules for row colouring.
            DataGridTableStyle ts = new DataGridTableStyle();
            VSDataGridTextBoxColumn[] oCols = new VSDataGridTextBoxColumn[2];
            for (int index = 0; index <= 1; index++)
            {
                oCols[index] = new VSDataGridTextBoxColumn(index);
                oCols[index].CellFormat += Grille_FormatterCellules;
            }

            gri_Liste.TableStyles.Add(ts);
            ts.GridColumnStyles.AddRange(oCols);
            ts.GridLineStyle = DataGridLineStyle.None;
            // The DataGrid applies this style only when MappingName equals the name of the bound
            // list, here the GROUPE_LISTE_PARAMETRABLE table behind _dv_Liste.
            ts.MappingName = _oPlanning.dsListeParametrable.GROUPE_LISTE_PARAMETRABLE.TableName;
            ts.ReadOnly = true;
            ts.RowHeadersVisible = false;
            ts.AllowSorting = true;

            // Colonne ordre
#pragma warning disable IDE0017 // Simplifier l'initialisation de l'objet
            var oCol = oCols[0];
            oCol.HeaderText = "#";
            oCol.MappingName = _oPlanning.dsListeParametrable.GROUPE_LISTE_PARAMETRABLE.ORDREColumn.ColumnName;
            oCol.Width = 35;
            oCol.ColumnType = eTextBoxColumnType.Integer;
            _IdxColCodeInterne = 0;

            // Colonne libellé
            oCol = oCols[1];
            oCol.HeaderText = _oLocal.GetText(Asy.Id_Res, "_#3040", "Libellé");
            oCol.MappingName = _oPlanning.dsListeParametrable.GROUPE_LISTE_PARAMETRABLE.LIB_GROUPEColumn.ColumnName;
            oCol.Width = 150;
            oCol.Autosize = true;
            gri_Liste.CalcAutosize();
            // ID_GROUPE is not displayed, but Action_Modifier and Action_Supprimer read it through
            // this column name from the selected DataRowView.
            _ColumnName_Code = _oPlanning.dsListeParametrable.GROUPE_LISTE_PARAMETRABLE.ID_GROUPEColumn.ColumnName;
        }

        private void ListeParametrable_Ajouter_MenusBoutons()
        {
            ts_btn_Liste_Down.Visible = true;
            ts_btn_Liste_Up.Visible = true;
        }

        private void ListeParametrable_Charger_Liste()
        {
            // Sorting by ORDRE fixes the row order that grid indexes refer to. The RowFilter
            // repeats _FiltreListe, so group 0 never appears in the list.
            _dv_Liste = new System.Data.DataView();
            _dv_Liste.Table = _oPlanning.dsListeParametrable.GROUPE_LISTE_PARAMETRABLE;
            _dv_Liste.Sort = _oPlanning.dsListeParametrable.GROUPE_LISTE_PARAMETRABLE.ORDREColumn.ColumnName;
            _dv_Liste.RowFilter = "ID_GROUPE > 0";
            gri_Liste.DataSource = _dv_Liste;
            gri_Liste.DataMember = "";
            // Links the filter bar to the grid; Grille_Filtrer_Liste reads its Filter and
            // SyntaxError.
            grf_Liste.DataGrid = gri_Liste;
        }

        private bool ListeParametrable_Supprimer(int p_Id_Liste)
        {
            claAppListeParamTache oAppListeParamTask;
            dsListeParametrable.GROUPE_LISTE_PARAMETRABLERow oRowGroupe;
            string strMsg, strTitre;

            // Group 0 is always refused before any lookup or confirmation.
            if (p_Id_Liste == 0)
            {
                strMsg = _oLocal.GetText(Asy.Id_Res, "_#4012", "La suppression de ce groupe est interdite");
                strTitre = _oLocal.GetText(Asy.Id_Res, "_#4013", "Suppression d'un groupe de liste paramétrable");
                System.Windows.Forms.MessageBox.Show(this, strMsg, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            // Any LISTE_PARAMETRABLE row that still points to this group blocks deletion, and the
            // refusal message names the group.
            dsListeParametrable.LISTE_PARAMETRABLERow[] tor = (DirectPlanning.dsListeParametrable.LISTE_PARAMETRABLERow[])_oPlanning.dsListeParametrable.LISTE_PARAMETRABLE.Select(_oPlanning.dsListeParametrable.LISTE_PARAMETRABLE.ID_GROUPEColumn.ColumnName + " = " + p_Id_Liste.ToString(), "");
            oRowGroupe = _oPlanning.dsListeParametrable.GROUPE_LISTE_PARAMETRABLE.FindByID_GROUPE((short)p_Id_Liste);
            if ((tor.Length > 0))
            {
                strMsg = _oLocal.GetText(Asy.Id_Res, "_#4014", "La suppression du groupe '%1' n'est pas possible, car il est encore lié à des listes paramétrable", oRowGroupe.LIB_GROUPE);
                strTitre = _oLocal.GetText(Asy.Id_Res, "_#4013", "Suppression d'un groupe de liste paramétrable");
                System.Windows.Forms.MessageBox.Show(this, strMsg, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            strMsg = _oLocal.GetText(Asy.Id_Res, "_#4015", "êtes-vous sûr de vouloir supprimer le groupe de liste paramétrable '%1' ?", oRowGroupe.LIB_GROUPE);
            strTitre = _oLocal.GetText(Asy.Id_Res, "_#4013", "Suppression d'un groupe de liste paramétrable");

            // Answering No cancels; nothing is removed from the dataset.
            if (System.Windows.Forms.MessageBox.Show(this, strMsg, Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return false;
            }

            oAppListeParamTask = new claAppListeParamTache(_oBag, _oPlanning);
            // On refusal, the reason supplied by claAppListeParamTache in MessageRefus is shown as
            // an error. The method returns true only when SupprimerGroupe succeeds.
            if (oAppListeParamTask.SupprimerGroupe(p_Id_Liste) == false)
            {
                System.Windows.Forms.MessageBox.Show(this, oAppListeParamTask.MessageRefus, strTitre, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return true;
        }
        #endregion

        #region "Grilles"

        private void Grille_Filtrer_Liste()
        {
            string strFiltreLDG = "";
            string strErrMsgText;
            string strErrMsgTitle;
            bool Ok = true;

            Cursor = Cursors.WaitCursor;
            gri_Liste.UnSelectAllRows();
            // Starts from the fixed base filter "ID_GROUPE > 0" and adds the filter bar's
            // expression through SqlTools.addAnd.
            strFiltreLDG = _FiltreListe;
            if (Ok)
            {
                // When the filter bar reports a syntax error, the view's filter is emptied and no
                // new expression is applied.
                if (grf_Liste.SyntaxError)
                {
                    Ok = false;
                    _dv_Liste.RowFilter = "";
                }
                else
                {
                    SqlTools.addAnd(ref strFiltreLDG, grf_Liste.Filter);
                }
            }

            if (Ok)
            {
                try
                {
                    // With CaseSensitive off, string comparisons in RowFilter and in
                    // DataTable.Select on this table ignore case. That includes the uniqueness
                    // check in f_Controle_Unicite.
                    _dv_Liste.Table.CaseSensitive = false;
                    _dv_Liste.RowFilter = strFiltreLDG;
                }
                catch
                {
                    // An invalid combined expression throws on assignment. The filter is then
                    // cleared and the user is warned instead of the exception propagating.
                    _dv_Liste.RowFilter = "";
                    strErrMsgText = _oLocal.GetText(Asy.Id_Res, "_#0986", "La syntaxe d'une des expressions de filtrage est incorrecte.");
                    strErrMsgTitle = Text;
                    MessageBox.Show(this, strErrMsgText, strErrMsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            Formulaire_Raffraichir_Barre_Status();

            // Sélectionne le premier enregistrement.
            if (_dv_Liste.Count > 0)
            {
                // After filtering, the first visible row is selected when there is one.
                gri_Liste.Select(0);
            }

            Cursor = Cursors.Default;
        }

        private void Grille_FormatterCellules(object sender, VSFormatCellEventArgs e)
        {
            gri_Liste.SetRowBrushes(e);
        }
        #endregion

        #region "Evenements"
        public override void FilterChanged()
        {
            // Filter events raised before Formulaire_Configurer finishes are ignored.
            if (_FormulaireCharge == true)
            {
                Grille_Filtrer_Liste();
            }
        }

        public override void Grille_DoubleClick(object sender, CalreVo.Controls.VSCellPositionEventArgs e)
        {
            // A double-click renames the selected group; it never duplicates it.
            Action_Modifier(false);
        }

        protected override void Grille_Selection_Changed()
        {
            base.Grille_Selection_Changed();

            if (gri_Liste.CurrentRowIndex >= 0)
            {
                // The reorder buttons depend on the row count of the underlying table rather than
                // on the filtered view. They are enabled only when that count is above 1.
                if (_dv_Liste.Table.Rows.Count > 1)
                {
                    ts_btn_Liste_Down.Enabled = true;
                    ts_btn_Liste_Up.Enabled = true;
                }
                else
                {
                    ts_btn_Liste_Down.Enabled = false;
                    ts_btn_Liste_Up.Enabled = false;
                }
                ts_btn_Liste_Dupliquer.Enabled = true;
                ts_btn_Liste_Modifier.Enabled = true;
                ts_btn_Liste_Supprimer.Enabled = true;
            }
            else
            {
                ts_btn_Liste_Down.Enabled = false;
                ts_btn_Liste_Up.Enabled = false;
                ts_btn_Liste_Dupliquer.Enabled = false;
                ts_btn_Liste_Modifier.Enabled = false;
                ts_btn_Liste_Supprimer.Enabled = false;
            }
        }

        protected override void Action_Nouveau()
        {
            string strTitre = _oBag.Local.GetText(Asy.Id_Res, "_#4016", "Ajout d'un nouveau groupe de liste paramétrable");
            string strPrompt = _oBag.Local.GetText(Asy.Id_Res, "_#4017", "Nom du groupe :");

            string strGroupe = f_Affiche_FormulaireSaisie(strTitre, strPrompt);
            // The dialog returns an empty string when cancelled, so cancelling, an empty name and
            // a blank name all end here with no change.
            if (string.IsNullOrWhiteSpace(strGroupe) == true)
            {
                return;
            }

            if (f_Controle_Unicite(strGroupe) == false)
            {
                return;
            }

            // The row is added to the table that _dv_Liste wraps, so the grid shows it when it
            // passes the view's filter and sort.
            dsListeParametrable.GROUPE_LISTE_PARAMETRABLERow row = _oPlanning.dsListeParametrable.GROUPE_LISTE_PARAMETRABLE.InitNewRow();
            row.LIB_GROUPE = strGroupe;
            _oPlanning.dsListeParametrable.GROUPE_LISTE_PARAMETRABLE.AddGROUPE_LISTE_PARAMETRABLERow(row);
        }

        protected override void Action_Modifier(bool p_Dupliquer)
        {
            string strTitre;
            string strPrompt = string.Empty;
            string strValeurOrg = string.Empty;
            short shtId_Groupe = 0;

            // A CurrentRowIndex of -1 means no row is selected, so there is nothing to edit.
            if (gri_Liste.CurrentRowIndex == -1)
            {
                return;
            }

            // The index is taken in the sorted and filtered view, which matches the grid's rows.
            // The id is then used to fetch the typed row from the table.
            shtId_Groupe = (short)_dv_Liste[gri_Liste.CurrentRowIndex].Row[_ColumnName_Code];

            dsListeParametrable.GROUPE_LISTE_PARAMETRABLERow row = _oPlanning.dsListeParametrable.GROUPE_LISTE_PARAMETRABLE.FindByID_GROUPE(shtId_Groupe);

            strValeurOrg = row.LIB_GROUPE;
            strPrompt = _oBag.Local.GetText(Asy.Id_Res, "_#4018", "Nom du groupe");
            
            if (p_Dupliquer == false)
            {
                strTitre = _oBag.Local.GetText(Asy.Id_Res, "_#4019", "Modification d'un groupe de liste paramétrable");
            }
            else
            {
                strTitre = _oBag.Local.GetText(Asy.Id_Res, "_#4020", "Duplication d'un groupe de liste paramétrable");
                // For a duplicate, the proposed name is the original followed by the localized
                // "(Copie)" suffix.
                strValeurOrg = strValeurOrg + " " + _oBag.Local.GetText(Asy.Id_Res, "_#4021", "(Copie)");
            }

            string strGroupe = f_Affiche_FormulaireSaisie(strTitre, strPrompt, strValeurOrg);
            if (string.IsNullOrWhiteSpace(strGroupe) == true)
            {
                return;
            }

            // The name is checked against every current group label, using the table's case rule.
            if (f_Controle_Unicite(strGroupe) == false)
            {
                return;
            }

            if (p_Dupliquer == true)
            {
                // Duplicating creates a new group carrying only the new label. The source group's
                // lists are not copied.
                dsListeParametrable.GROUPE_LISTE_PARAMETRABLERow newRow = _oPlanning.dsListeParametrable.GROUPE_LISTE_PARAMETRABLE.InitNewRow();
                newRow.LIB_GROUPE = strGroupe;
                _oPlanning.dsListeParametrable.GROUPE_LISTE_PARAMETRABLE.AddGROUPE_LISTE_PARAMETRABLERow(newRow);
            }
            else
            {
                row.LIB_GROUPE = strGroupe;
                // After a rename, the group label cached in SUP_LIBELLE_GROUPE is updated on every
                // list of that group, so those rows show the new name.
                foreach (dsListeParametrable.LISTE_PARAMETRABLERow oLDGRow in _oPlanning.dsListeParametrable.LISTE_PARAMETRABLE.Rows)
                {
                    // Deleted and detached rows are skipped, because reading fields of a deleted
                    // DataRow throws.
                    if ((oLDGRow.RowState & (DataRowState.Detached | DataRowState.Deleted)) == 0)
                    {
                        if (oLDGRow.ID_GROUPE == row.ID_GROUPE)
                        {
                            oLDGRow.SUP_LIBELLE_GROUPE = strGroupe;
                        }
                    }
                }
            }
        }

        private bool f_Controle_Unicite(string p_strGroupe)
        {
            dsListeParametrable.GROUPE_LISTE_PARAMETRABLERow[] rowsGroupe;
            // The name is passed through SqlTools.PrepareString to form the literal in the Select
            // expression. Select returns current rows only, so a deleted group's label does not
            // block reuse. Once Grille_Filtrer_Liste has turned CaseSensitive off, "Groupe A" and
            // "groupe a" count as duplicates.
            rowsGroupe = (DirectPlanning.dsListeParametrable.GROUPE_LISTE_PARAMETRABLERow[])_oPlanning.dsListeParametrable.GROUPE_LISTE_PARAMETRABLE.Select(_oPlanning.dsListeParametrable.GROUPE_LISTE_PARAMETRABLE.LIB_GROUPEColumn.ColumnName + " = " + SqlTools.PrepareString(p_strGroupe, true));

            if ((rowsGroupe.Length > 0))
            {
                System.Windows.Forms.MessageBox.Show(this, _oBag.Local.GetText(Asy.Id_Res, "_#4272", "Le libellé du groupe existe déjà"), _oBag.Local.GetText(Asy.Id_Res, "_#0184", "Erreur"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        protected override void Action_Supprimer()
        {
            if (gri_Liste.CurrentRowIndex == -1)
            {
                return;
            }

            DataRowView drvRow = _dv_Liste[gri_Liste.CurrentRowIndex];
            // Reads the id from the ID_GROUPE column named in _ColumnName_Code, not from a
            // displayed cell.
            short shtId_Groupe = (short)drvRow.Row[_ColumnName_Code];

            // On success, the status bar and grid are refreshed and _SaisieEnregistree is set.
            if (ListeParametrable_Supprimer(shtId_Groupe) == true)
            {
                Formulaire_Raffraichir_Liste();
                _SaisieEnregistree = true;
            }

            // Runs whether or not deletion happened, so the button states match the current
            // selection.
            Grille_Selection_Changed();
        }

        private string f_Affiche_FormulaireSaisie(string p_strTitre, string p_strPrompt, string p_strValeurOrg = "")
        {
            string valeur_de_retour = string.Empty;

            DirectPlanning.WinLayer.frmSaisieUnique frmSlVrb = new DirectPlanning.WinLayer.frmSaisieUnique();

            frmSlVrb.Titre = p_strTitre;
            frmSlVrb.Libelle = p_strPrompt;
            frmSlVrb.Valeur = p_strValeurOrg;
            // Shown modally and centred on this form.
            frmSlVrb.StartPosition = FormStartPosition.CenterParent;

            DialogResult oDR = frmSlVrb.ShowDialog(this);

            // Only OK returns the entered value; any other result gives an empty string, which
            // callers treat as cancellation.
            if (oDR == DialogResult.OK) valeur_de_retour = frmSlVrb.Valeur.ToString();

            return valeur_de_retour;
        }

        private void frmListeGroupesParametrables_Activated(object sender, EventArgs e)
        {
            // pour affichage messsage à l'utilisateur
            if (Owner != null)
            {
                // Repaints the owning form each time this form is activated.
                this.Owner.Refresh();
            }
        }

        #endregion

    }
}
