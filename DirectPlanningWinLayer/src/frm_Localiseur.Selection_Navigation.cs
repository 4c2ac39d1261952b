/*
 * Drives the locator form's context menu, its row navigation toolbar and the highlight and filter
 * toggles that push the grid's task list to the main form. Menu and toolbar handlers turn grid
 * rows into task identifiers with f_get_Identifiant_Tache_Grille_Row and hand them to _frmMain
 * actions. f_Agencer_Bouton_Evidence recomputes which toolbar buttons are enabled after each
 * toggle, so a navigation handler only runs when exactly one row is selected. Mouse down and up
 * handlers bracket a press by storing and then clearing the cursor position in w_LocationSouris.
 * Filter inputs call f_Signale_Changement_Filtre only when a value differs from its cached copy.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CalreVo.Controls;
namespace DirectPlanning.WinLayer;
public partial class frm_Localiseur : Form
{
    private void onClickMenu(object sender, EventArgs e)
    {
        // The option is the first character of the sender's Tag, read through dynamic so that any
        // menu item type with a Tag works; a Tag of "2xyz" gives option "2".
        string w_strOption = (string)(((dynamic)sender).Tag.ToString().Substring(0, 1) ?? "");
        switch (w_strOption)
        {
            case "1":
                {
                    // Options 1 and 2 act on the row of the current cell, not on the selected
                    // rows, so CurrentCell must be set.
                    f_Action_Centrer_Sur_Tache(f_get_Identifiant_Tache_Grille_Row(gri_Liste.CurrentCell.RowIndex));
                    break;
                }
            case "2":
                {
                    f_Action_Detail_Tache(f_get_Identifiant_Tache_Grille_Row(gri_Liste.CurrentCell.RowIndex));
                    break;
                }
            case "4":
                {
                    f_Action_Selectionner_Tout();
                    break;
                }
            case "5":
                {
                    f_Action_Selectionner_Dans_Planning();
                    break;
                }
            // Any other option, including "3", does nothing.
            default:
                {
                    break;
                }
        }
    }

    private void f_Action_Selectionner_Tout()
    {
        gri_Liste.SelectAllRows();
    }

    private void f_Action_Selectionner_Dans_Planning()
    {
        // The flag stays raised for the whole push so other handlers can tell a selection is in
        // progress; the form is disabled with a wait cursor while _frmMain works, then restored in
        // reverse order.
        _blnSelectionEnCours = true;
        Enabled = false;
        Cursor = Cursors.WaitCursor;
        f_Suspend_Formulaire();
        _frmMain.Action_Selectionner_Taches(f_getListeTachesSelection());
        f_Resume_Formulaire();
        Enabled = true;
        Cursor = Cursors.Default;
        _blnSelectionEnCours = false;
    }

    private List<long> f_getListeTachesSelection()
    {
        // Identifiers are added in SelectedRows order; with no selected rows the list is empty.
        List<long> w_Identifiants = new();
        foreach (DataGridViewRow rowSelected in gri_Liste.SelectedRows)
        {
            w_Identifiants.Add(f_get_Identifiant_Tache_Grille_Row(rowSelected.Index));
        }

        return w_Identifiants;
    }

    private List<VelneTro.AppLayer.claItemEvidence> f_Construit_Liste_Evidence()
    {
        List<VelneTro.AppLayer.claItemEvidence> t_colListeEvidence = new();

        // Every grid row is sent, whatever the selection, pairing its identifier cell with its
        // start date cell; both casts need non-null long and DateTime values.
        int w_idxColDateDebut = f_get_Index_Colonne_DateDebut();

        foreach (VSDataGridViewRow w_rowGrille in gri_Liste.Rows)
        {
            VelneTro.AppLayer.claItemEvidence t_EltEvidence = new((long)w_rowGrille.Cells(_idColIdentifiant).Value, (DateTime)w_rowGrille.Cells(w_idxColDateDebut).Value);
            t_colListeEvidence.Add(t_EltEvidence);
        }

        return t_colListeEvidence;
    }

    private void f_Agencer_Bouton_Evidence(bool p_blnMajEvidence = true)
    {
        // When p_blnMajEvidence is false, only the four navigation buttons are recomputed.
        if (IsClosing)
            return;

        if (p_blnMajEvidence)
        {
            // Highlight and filter need at least one row and neither the suspend nor the
            // recalculate flag; when disabled, highlight is also unchecked and its image cleared,
            // while filter keeps its checked state here.
            if (gri_Liste.Rows.Count > 0 & !_blnMiseEnEvidenceSuspendue & !_blnRecalculerListe)
            {
                tsb_Evidence.Enabled = true;
                tsb_Filtrer.Enabled = true;
            }
            else
            {
                tsb_Evidence.Enabled = false;
                tsb_Evidence.Checked = false;
                tsb_Filtrer.Enabled = false;
                tsb_Evidence.BackgroundImage = null;
            }
        }

        // Navigation needs at least two rows and exactly one selected row; with 5 rows and row 4
        // selected, Premier and Precedent are on and Suivant and Dernier are off.
        if (gri_Liste.RowCount > 0)
        {
            if (gri_Liste.RowCount > 1)
            {
                if (gri_Liste.SelectedRows.Count == 0)
                {
                    // Aucun
                    tsb_Dernier.Enabled = false;
                    tsb_Precedent.Enabled = false;
                    tsb_Suivant.Enabled = false;
                    tsb_Premier.Enabled = false;
                }
                else if (gri_Liste.SelectedRows.Count == 1)
                {
                    // Un seul
                    if (gri_Liste.SelectedRows[0].Index == 0)
                    {
                        // Premier
                        tsb_Premier.Enabled = false;
                        tsb_Precedent.Enabled = false;
                        tsb_Suivant.Enabled = true;
                        tsb_Dernier.Enabled = true;
                    }
                    else if (gri_Liste.SelectedRows[0].Index == gri_Liste.Rows.Count - 1)
                    {
                        // Dernier
                        tsb_Premier.Enabled = true;
                        tsb_Precedent.Enabled = true;
                        tsb_Suivant.Enabled = false;
                        tsb_Dernier.Enabled = false;
                    }
                    else
                    {
                        tsb_Premier.Enabled = true;
                        tsb_Precedent.Enabled = true;
                        tsb_Suivant.Enabled = true;
                        tsb_Dernier.Enabled = true;
                    }
                }
                else
                {
                    // Sélection non pertinente
                    tsb_Dernier.Enabled = false;
                    tsb_Precedent.Enabled = false;
                    tsb_Suivant.Enabled = false;
                    tsb_Premier.Enabled = false;
                }
            }
            else
            {
                tsb_Dernier.Enabled = false;
                tsb_Precedent.Enabled = false;
                tsb_Suivant.Enabled = false;
                tsb_Premier.Enabled = false;
            }
        }
        else
        {
            // An empty grid also unchecks the filter and clears its image, whatever
            // p_blnMajEvidence says.
            tsb_Dernier.Enabled = false;
            tsb_Precedent.Enabled = false;
            tsb_Suivant.Enabled = false;
            tsb_Premier.Enabled = false;
            tsb_Filtrer.Enabled = false;
            tsb_Filtrer.Checked = false;
            tsb_Filtrer.BackgroundImage = null;
        }
    }

    private void tsb_Evidence_Click(object sender, EventArgs e)
    {
        if (IsClosing)
            return;
        // Focus goes to the main form before it is asked to highlight, and comes back to this form
        // afterwards.
        if (_frmMain is not null)
        {
            _frmMain.Focus();
            if (!tsb_Evidence.Checked)
            {
                tsb_Evidence.Checked = true;
                // Turning on passes the full row list with mode 1; turning off passes null and
                // false.
                _frmMain.Action_Mettre_En_Evidence_Liste_Speciale(1, true, f_Construit_Liste_Evidence(), true);
                f_Dessine_Selection_Bouton(ref tsb_Evidence);
            }
            else
            {
                tsb_Evidence.Checked = false;
                tsb_Evidence.BackgroundImage = null;
                _frmMain.Action_Mettre_En_Evidence_Liste_Speciale(1, false, null, false);
            }

            Focus();
        }

        // Buttons are recomputed even when _frmMain is null and nothing was toggled.
        f_Agencer_Bouton_Evidence();
    }

    private void tsb_Premier_Click(object sender, EventArgs e)
    {
        if (IsClosing)
            return;
        // _blnDeplacementEnCours marks the move as driven by the toolbar while the row changes and
        // the Gantt view is positioned.
        _blnDeplacementEnCours = true;
        gri_Liste.RowSelectionChange(0);
        // SelectedRows[0] is read after RowSelectionChange, so that call must leave the target row
        // selected.
        f_Action_Positionne_Tache_Xgantt(f_get_Identifiant_Tache_Grille_Row(gri_Liste.SelectedRows[0].Index));
        _blnDeplacementEnCours = false;
        Focus();
    }

    private void tsb_Precedent_Click(object sender, EventArgs e)
    {
        if (IsClosing)
            return;
        _blnDeplacementEnCours = true;
        // Exactly one row is selected here, because f_Agencer_Bouton_Evidence disables the button
        // otherwise, and Precedent is off on row 0, so index minus one stays in range.
        int w_intIndex = gri_Liste.SelectedRows[0].Index;
        gri_Liste.RowSelectionChange(w_intIndex - 1);
        f_Action_Positionne_Tache_Xgantt(f_get_Identifiant_Tache_Grille_Row(gri_Liste.SelectedRows[0].Index));
        _blnDeplacementEnCours = false;
        Focus();
    }

    private void tsb_Suivant_Click(object sender, EventArgs e)
    {
        if (IsClosing)
            return;
        _blnDeplacementEnCours = true;
        int w_intIndex = gri_Liste.SelectedRows[0].Index;
        // Suivant is off on the last row, so index plus one stays within the grid.
        gri_Liste.RowSelectionChange(w_intIndex + 1);
        f_Action_Positionne_Tache_Xgantt(f_get_Identifiant_Tache_Grille_Row(gri_Liste.SelectedRows[0].Index));
        _blnDeplacementEnCours = false;
        Focus();
    }

    private void tsb_Dernier_Click(object sender, EventArgs e)
    {
        if (IsClosing)
            return;
        _blnDeplacementEnCours = true;
        // The last row is Rows.Count minus one; the button is only enabled with at least two rows.
        gri_Liste.RowSelectionChange((gri_Liste.Rows.Count - 1));
        f_Action_Positionne_Tache_Xgantt(f_get_Identifiant_Tache_Grille_Row(gri_Liste.SelectedRows[0].Index));
        _blnDeplacementEnCours = false;
        Focus();
    }

    private void tsb_Filtrer_Click(object sender, EventArgs e)
    {
        if (IsClosing)
            return;
        if (_frmMain is not null)
        {
            _frmMain.Focus();
            if (!tsb_Filtrer.Checked)
            {
                // Unlike the highlight toggle, the main form is asked to filter before the button
                // is marked checked.
                _frmMain.Action_Filtrer_Liste_Speciale(1, true, f_Construit_Liste_Evidence(), true);
                tsb_Filtrer.Checked = true;
                f_Dessine_Selection_Bouton(ref tsb_Filtrer);
            }
            else
            {
                tsb_Filtrer.Checked = false;
                tsb_Filtrer.BackgroundImage = null;
                _frmMain.Action_Filtrer_Liste_Speciale(1, false, null, false);
            }

            Focus();
        }

        f_Agencer_Bouton_Evidence();
    }

    private void f_Suspend_Formulaire()
    {
        // Only the cursor position is recorded; Point.Empty, set on resume, means no press is in
        // progress.
        w_LocationSouris = Cursor.Position;
    }

    private void f_Resume_Formulaire()
    {
        w_LocationSouris = Point.Empty;
    }

    private void frm_Localiseur_MouseDown(object sender, MouseEventArgs e)
    {
        if (IsClosing)
            return;
        f_Suspend_Formulaire();
    }

    private void tsb_Criteres_MouseDown(object sender, MouseEventArgs e)
    {
        if (IsClosing)
            return;
        f_Suspend_Formulaire();
    }

    private void tsb_Criteres_MouseUp(object sender, MouseEventArgs e)
    {
        if (IsClosing)
            return;
        f_Resume_Formulaire();
    }

    private void pnl_Titre_MouseDown(object sender, MouseEventArgs e)
    {
        f_Suspend_Formulaire();
    }

    private void frm_Localiseur_MouseUp(object sender, MouseEventArgs e)
    {
        if (IsClosing)
            return;
        // A release ends any press: w_shtDim goes back to -1, the move flag is cleared, the grid
        // is repainted and the stored positions are wiped.
        w_shtDim = -1;
        _blnDeplacementEnCours = false;
        gri_Liste.Refresh();
        f_Efface_Variables_Position();
        f_Resume_Formulaire();
    }

    private void frm_Localiseur_MouseHover(object sender, EventArgs e)
    {
    }

    private void dte_DateDebut_Validated(object sender, EventArgs e)
    {
        // The cache is updated on every validation, so validating again without a change signals
        // nothing.
        if (_olddteDebut != dte_DateDebut.BoxDate)
            f_Signale_Changement_Filtre();

        _olddteDebut = dte_DateDebut.BoxDate;
    }

    private void dte_DateFin_Validated(object sender, EventArgs e)
    {
        if (_odldteFin != dte_DateFin.BoxDate)
            f_Signale_Changement_Filtre();

        _odldteFin = dte_DateFin.BoxDate;
    }

    private void Checks_CheckedChanged(object sender, EventArgs e)
    {
        bool w_blnChecksModifies = false;

        // While loading, nothing is compared and the cached check states are not updated.
        if (_blnChargement)
            return;

        // The sender is matched to its checkbox by control name; a sender matching none leaves the
        // flag false and signals nothing.
        if (((VSCheckBox)sender).Name == chk_Terminer.Name)
        {
            w_blnChecksModifies = chk_Terminer.Checked != _chkTerminer;
            _chkTerminer = chk_Terminer.Checked;
        }
        else if (((VSCheckBox)sender).Name == chk_Planifier.Name)
        {
            w_blnChecksModifies = chk_Planifier.Checked != _chkPlanifier;
            _chkPlanifier = chk_Planifier.Checked;
        }
        else if (((VSCheckBox)sender).Name == chk_Non_Planifier.Name)
        {
            w_blnChecksModifies = chk_Non_Planifier.Checked != _chkNonPlanifier;
            _chkNonPlanifier = chk_Non_Planifier.Checked;
        }
        else if (((VSCheckBox)sender).Name == chk_DateFin.Name)
        {
            w_blnChecksModifies = chk_DateFin.Checked != _chkdteFin;
            _chkdteFin = chk_DateFin.Checked;
        }
        else if (((VSCheckBox)sender).Name == chk_DateDebut.Name)
        {
            w_blnChecksModifies = chk_DateDebut.Checked != _chkdteDebut;
            _chkdteDebut = chk_DateDebut.Checked;
        }

        if (w_blnChecksModifies)
            f_Signale_Changement_Filtre();
    }

    private void gri_Liste_DefaultSort(object Sender, EventArgs e)
    {
        // Default order is resource number, then task start date, both ascending, applied to the
        // DataView behind the grid.
        _dv_Liste.Sort = "NUM_ORDRE_RESSOURCE ASC , DATE_DEBUT_TACHE ASC";
    }

    private void gri_Liste_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
    {
        // The new width is stored in the configuration row whose field name matches the column's
        // bound property; a column with no such row is ignored.
        dsListeConfig.dtListeChampRow rowChampRef = _dt_ChampRef.FindByFieldName(e.Column.DataPropertyName);
        if (rowChampRef is not null)
            rowChampRef.Width = (short)e.Column.Width;
    }

    private void gri_Liste_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
    {
        // Every column is rewritten, because moving one column shifts the display indexes of the
        // others.
        foreach (VSDataGridViewColumn w_colGrille in gri_Liste.Columns)
        {
            dsListeConfig.dtListeChampRow rowChampRef = _dt_ChampRef.FindByFieldName(w_colGrille.DataPropertyName);
            if (rowChampRef is not null)
                rowChampRef.Order = (short)w_colGrille.DisplayIndex;
        }
    }

    private void pnl_Liste_MouseDown(object sender, MouseEventArgs e)
    {
        // The list panel uses the same press bracket as the form and title panel.
        f_Suspend_Formulaire();
    }

    private void pnl_Liste_MouseUp(object sender, MouseEventArgs e)
    {
        f_Resume_Formulaire();
    }

    private void gri_Liste_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
    {
    }

    private void gri_Liste_Scroll(object sender, ScrollEventArgs e)
    {
    }
}
