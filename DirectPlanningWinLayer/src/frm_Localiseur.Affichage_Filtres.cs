/*
 * Drives the display side of the locator window: toggling between the search-criteria panel and
 * the result grid, collapsing and restoring the window, dragging it, and managing the numbered
 * filter slots. Window geometry is saved to and read back from the current user's locator window
 * preferences, so the collapse toggle, the drag handler and the position report all share those
 * stored values. Filter slots live in the _tab_txt_Filtre dictionary keyed by a short index. That
 * index must always equal each control's Numero, because deletion looks slots up by Numero and
 * then renumbers the later ones. Any filter edit funnels into f_Signale_Changement_Filtre, which
 * flags the list for recalculation and cancels highlighting and filtering on the main form.
 */
using System;
using System.Collections.Generic;
using Microsoft.VisualBasic;
using Interfaces;
using Microsoft.VisualBasic.CompilerServices;
using System.Drawing.Imaging;
using System.Globalization;
using System.Runtime.InteropServices;
using DirectPlanning.WinLayer.My;
using CalreVo;
using System.Windows.Forms;
using System.Drawing;
using DirectPlanning;
using CalreVo.Controls;
using System.Runtime.CompilerServices;
using System.Linq;
using System.Xml.Linq;
using System.Xml.XPath;

namespace DirectPlanning.WinLayer
{
    public partial class frm_Localiseur : Form
    {
        private void f_Bascule_Affiche_Criteres(bool p_blnCriteres)
        {
            // The window must be in its expanded state before a panel is shown, so a collapsed
            // window is first expanded without any extra toggle by the caller.
            if (!_blnBasculeVoirPlus)
                f_Action_Bascule_Affichage();
            switch (p_blnCriteres)
            {
                case true:
                    {
                        // Criteria mode: the criteria panel is shown and its button gets the drawn
                        // selection background, while the list button's background is cleared so
                        // only one button looks selected.
                        pnl_Criteres.Visible = true;
                        pnl_Liste_Grille.Visible = false;
                        f_Dessine_Selection_Bouton(ref tsb_Criteres);
                        tsb_Affiche_Liste.BackgroundImage = null;
                        pnl_Criteres.BringToFront();
                        break;
                    }

                default:
                    {
                        pnl_Criteres.Visible = false;
                        pnl_Liste_Grille.Visible = true;
                        f_Dessine_Selection_Bouton(ref tsb_Affiche_Liste);
                        tsb_Criteres.BackgroundImage = null;
                        pnl_Liste_Grille.BringToFront();
                        break;
                    }
            }

            // Gives focus back to the form after the swap.
            Focus();
        }

        private void f_Dessine_Selection_Bouton(ref ToolStripButton tsbtn)
        {
            // Paints a bitmap the size of the button with a vertical gradient and uses it as the
            // button's background, which is how the selected toolbar button is marked; the caller
            // clears the other button's image.
            var img = new Bitmap(tsbtn.Width, tsbtn.Height, PixelFormat.Format32bppArgb);
            var gru = GraphicsUnit.Pixel;
            var lg1 = new System.Drawing.Drawing2D.LinearGradientBrush(img.GetBounds(ref gru), Color.LemonChiffon, Color.White, System.Drawing.Drawing2D.LinearGradientMode.Horizontal);
            // The 90-degree angle makes the colour run from top to bottom, from a pale tint to a
            // deeper orange.
            var lg2 = new System.Drawing.Drawing2D.LinearGradientBrush(new Rectangle(0, 0, img.Width, img.Height), Color.FromArgb(255, 255, 245, 220), Color.FromArgb(255, 255, 197, 89), (float)90.0);
            lg2.WrapMode = System.Drawing.Drawing2D.WrapMode.TileFlipXY;
            Graphics gre = Graphics.FromImage(img);
            gre.FillRectangle(lg2, img.GetBounds(ref gru));
            tsbtn.BackgroundImage = img;
            lg1.Dispose();
            lg2.Dispose();
            gre.Dispose();
            lg1 = null;
            lg2 = null;
        }


        private void f_Action_Bascule_Affichage(bool p_blnSauv = true)
        {
            // The screen is taken before any resizing, so the clamp below uses the work area of
            // the screen the window currently sits on.
            Screen w_Ecran = Screen.FromPoint(Location);
            // A true flag means the window is expanded, so this branch collapses it; the flag is
            // flipped at the end, making each call a toggle.
            if (_blnBasculeVoirPlus)
            {
                // Callers pass false to collapse without overwriting the stored expanded top,
                // height and width.
                if (p_blnSauv)
                {
                    _oPlanning.Utilisateur_Courant.SetPreferenceFenetreLocalisateur(eCleSysRegistreUtilisateur_Fenetre_Speciale.kLOCALISATEUR_POSITION_V, Top);
                    _oPlanning.Utilisateur_Courant.SetPreferenceFenetreLocalisateur(eCleSysRegistreUtilisateur_Fenetre_Speciale.kLOCALISATEUR_DIM_V, Height);
                    _oPlanning.Utilisateur_Courant.SetPreferenceFenetreLocalisateur(eCleSysRegistreUtilisateur_Fenetre_Speciale.kLOCALISATEUR_DIM_H, Width);
                }

                _szLastSize = Size;
                lbl_Titre_Voir.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3886", "Voir plus", Array.Empty<string>());
                pic_Titre_Voir.Image = My.Resources.Images.fleche_bas_16;
                // Collapsing keeps only the minimum height; the width is left unchanged.
                Height = this.MinimumSize.Height;
                _oPlanning.Utilisateur_Courant.SetPreferenceFenetreLocalisateur(eCleSysRegistreUtilisateur_Fenetre_Speciale.kLOCALISATEUR_POSITION_H, Top);
            }
            else
            {
                // Expanding restores the height, width and top stored under the V keys, which the
                // collapse branch writes when saving is allowed.
                Height = Convert.ToInt32(_oPlanning.Utilisateur_Courant.GetPreferenceFenetreLocalisateur(eCleSysRegistreUtilisateur_Fenetre_Speciale.kLOCALISATEUR_DIM_V));
                Width = Convert.ToInt32(_oPlanning.Utilisateur_Courant.GetPreferenceFenetreLocalisateur(eCleSysRegistreUtilisateur_Fenetre_Speciale.kLOCALISATEUR_DIM_H));
                lbl_Titre_Voir.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3879", "Voir moins", Array.Empty<string>());
                pic_Titre_Voir.Image = My.Resources.Images.fleche_haut_16;
                Top = Convert.ToInt32(_oPlanning.Utilisateur_Courant.GetPreferenceFenetreLocalisateur(eCleSysRegistreUtilisateur_Fenetre_Speciale.kLOCALISATEUR_POSITION_V));
                // Keeps the restored window inside the work area. Example: work area bottom 1040,
                // Top 900, Height 400 gives Bottom 1300, so Top becomes 640.
                if (Bottom > w_Ecran.WorkingArea.Bottom)
                    Top = w_Ecran.WorkingArea.Bottom - Height;
            }

            _blnBasculeVoirPlus = !_blnBasculeVoirPlus;
        }

        private bool f_Deplace_Fenetre(Point p_Location, bool p_blnLeftButton)
        {
            // A press within the top 3 pixels does not start a drag, but once a drag is in
            // progress the move continues wherever the cursor is.
            if (p_Location.Y < 3 & !_blnDeplacementEnCours)
            {
                return false;
            }

            if (p_blnLeftButton)
            {
                // The first point of a drag is kept as the grab offset inside the window, so the
                // same spot stays under the cursor. Example: grab at (40,10) and cursor at screen
                // (500,300) gives Left 460 and Top 290.
                if (_lastCursorPos == Point.Empty)
                    _lastCursorPos = p_Location;
                Point ptsc = this.PointToScreen(p_Location);
                Left = ptsc.X - _lastCursorPos.X;
                Top = ptsc.Y - _lastCursorPos.Y;
                // Each move stores Top under both position keys and Left under both _TIME keys, so
                // collapsed and expanded states share the new place.
                _oPlanning.Utilisateur_Courant.SetPreferenceFenetreLocalisateur(eCleSysRegistreUtilisateur_Fenetre_Speciale.kLOCALISATEUR_POSITION_V, Top);
                _oPlanning.Utilisateur_Courant.SetPreferenceFenetreLocalisateur(eCleSysRegistreUtilisateur_Fenetre_Speciale.kLOCALISATEUR_POSITION_V_TIME, Left);
                _oPlanning.Utilisateur_Courant.SetPreferenceFenetreLocalisateur(eCleSysRegistreUtilisateur_Fenetre_Speciale.kLOCALISATEUR_POSITION_H, Top);
                _oPlanning.Utilisateur_Courant.SetPreferenceFenetreLocalisateur(eCleSysRegistreUtilisateur_Fenetre_Speciale.kLOCALISATEUR_POSITION_H_TIME, Left);
                _blnDeplacementEnCours = true;
                return true;
            }
            else
                f_Efface_Variables_Position();
            return false;
        }

        private void f_Efface_Variables_Position()
        {
            _lastCursorPos = System.Drawing.Point.Empty;
            _lastCursorPosWindow = System.Drawing.Point.Empty;
            _lastBottom = 0;
            _lastRight = 0;
        }

        private void f_Signale_Position_Fenetre()
        {
            // Stores the current location and size together in the user preferences, then resets
            // w_shtDim to -1.
            _oPlanning.Utilisateur_Courant.SetPreferenceFenetreLocalisateur(Location, Size);
            w_shtDim = -1;
        }

        private void f_GetInformations_Vue_Courante()
        {
            // Nothing happens without a main form, so the date controls keep their current values.
            if (_frmMain != null)
            {
                // DateTime.MinValue and MaxValue mark an open horizon; only a real bound ticks the
                // checkbox and copies the date, otherwise the box is cleared to the global null
                // date.
                if (_frmMain.FormStatus.AffichageActif.DateDebutHorizon > DateTime.MinValue)
                {
                    chk_DateDebut.Checked = true;
                    dte_DateDebut.BoxDate = _frmMain.FormStatus.AffichageActif.DateDebutHorizon;
                }
                else
                {
                    chk_DateDebut.Checked = false;
                    dte_DateDebut.BoxDate = claGlobalInfo.XGANTT_DATE_NULLE;
                }

                if (_frmMain.FormStatus.AffichageActif.DateFinHorizon < DateTime.MaxValue)
                {
                    chk_DateFin.Checked = true;
                    dte_DateFin.BoxDate = _frmMain.FormStatus.AffichageActif.DateFinHorizon;
                }
                else
                {
                    chk_DateFin.Checked = false;
                    dte_DateFin.BoxDate = claGlobalInfo.XGANTT_DATE_NULLE;
                }
            }
        }

        private void f_Affiche_Nb_Elements()
        {
            // Picks one of three localized messages by row count; for two or more rows the count
            // is passed as the single argument that fills the %1 in the text.
            switch (gri_Liste.Rows.Count)
            {
                case 0:
                    {
                        tsl_Information.Text = _oBag.Local.GetText(Asy.Id_Res, "_#2794", "Aucun élément trouvé", Array.Empty<string>());
                        break;
                    }

                case 1:
                    {
                        tsl_Information.Text = _oBag.Local.GetText(Asy.Id_Res, "_#2793", "1 élément trouvé", Array.Empty<string>());
                        break;
                    }

                default:
                    {
                        tsl_Information.Text = _oBag.Local.GetText(Asy.Id_Res, "_#2792", "%1 éléments trouvés", new[] { gri_Liste.Rows.Count.ToString() });
                        break;
                    }
            }
        }

        /// <summary>
        /// Returns the index of the first column bound to DATE_DEBUT_TACHE, compared ignoring case,
        /// kana type and width, or -1 when no column matches.
        /// </summary>
        private int f_get_Index_Colonne_DateDebut()
        {
            int w_Index = -1;
            foreach (VSDataGridViewColumn w_Colonne in gri_Liste.Columns)
            {
                if (CultureInfo.CurrentCulture.CompareInfo.Compare(w_Colonne.DataPropertyName.ToUpper(), "DATE_DEBUT_TACHE", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0)
                {
                    w_Index = w_Colonne.Index;
                    break;
                }
            }

            return w_Index;
        }

        /// <summary>
        /// Maps a list field style to the grid column type. Several styles share a result, and some
        /// results are given as cast numbers rather than named members.
        /// </summary>
        public eTextBoxColumnType Convert_IdStyle_to_ColumnType(eSchemaStyleChampListe p_Id_Style)
        {
            switch (p_Id_Style)
            {
                case eSchemaStyleChampListe.LST_STYLE_MONETAIRE:
                case eSchemaStyleChampListe.LST_STYLE_NOMBRE:
                    {
                        return eTextBoxColumnType.Integer;
                    }

                case eSchemaStyleChampListe.LST_STYLE_DATE:
                    {
                        return eTextBoxColumnType.Integer;
                    }

                case eSchemaStyleChampListe.LST_STYLE_HEURE:
                case eSchemaStyleChampListe.LST_STYLE_DUREE:
                case eSchemaStyleChampListe.LST_STYLE_DUREE_WIZZMIN:
                case eSchemaStyleChampListe.LST_STYLE_DUREE_HHHMM:
                case eSchemaStyleChampListe.LST_STYLE_DUREE_WEEKS:
                case eSchemaStyleChampListe.LST_STYLE_DUREE_DAYS:
                    {
                        return (eTextBoxColumnType)3;
                    }

                case eSchemaStyleChampListe.LST_STYLE_BOOLEEN:
                    {
                        return eTextBoxColumnType.Boolean;
                    }

                case eSchemaStyleChampListe.LST_STYLE_PICKER:
                    {
                        return eTextBoxColumnType.String;
                    }

                case eSchemaStyleChampListe.LST_STYLE_DATEHEURE:
                    {
                        return (eTextBoxColumnType)6;
                    }

                case eSchemaStyleChampListe.LST_STYLE_TACHEGPAO:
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
        /// Same mapping for the filter box type, with two differences: PICKER gives the same value
        /// as the duration styles rather than String, and DATEDUREE has its own case instead of
        /// falling to String.
        /// </summary>
        public eFilterTextBoxColumnType Convert_IdStyle_to_FilterColumnType(eSchemaStyleChampListe p_Id_Style)
        {
            switch (p_Id_Style)
            {
                case eSchemaStyleChampListe.LST_STYLE_MONETAIRE:
                case eSchemaStyleChampListe.LST_STYLE_NOMBRE:
                    {
                        return eFilterTextBoxColumnType.Integer;
                    }

                case eSchemaStyleChampListe.LST_STYLE_DATE:
                    {
                        return eFilterTextBoxColumnType.Integer;
                    }

                case eSchemaStyleChampListe.LST_STYLE_HEURE:
                case eSchemaStyleChampListe.LST_STYLE_DUREE:
                case eSchemaStyleChampListe.LST_STYLE_DUREE_WIZZMIN:
                case eSchemaStyleChampListe.LST_STYLE_DUREE_HHHMM:
                case eSchemaStyleChampListe.LST_STYLE_DUREE_WEEKS:
                case eSchemaStyleChampListe.LST_STYLE_DUREE_DAYS:
                    {
                        return (eFilterTextBoxColumnType)3;
                    }

                case eSchemaStyleChampListe.LST_STYLE_BOOLEEN:
                    {
                        return eFilterTextBoxColumnType.Boolean;
                    }

                case eSchemaStyleChampListe.LST_STYLE_PICKER:
                    {
                        return (eFilterTextBoxColumnType)3;
                    }

                case eSchemaStyleChampListe.LST_STYLE_DATEDUREE:
                    {
                        return (eFilterTextBoxColumnType)9;
                    }

                case eSchemaStyleChampListe.LST_STYLE_DATEHEURE:
                    {
                        return (eFilterTextBoxColumnType)6;
                    }

                case eSchemaStyleChampListe.LST_STYLE_TACHEGPAO:
                    {
                        return eFilterTextBoxColumnType.Integer;
                    }

                default:
                    {
                        return eFilterTextBoxColumnType.String;
                    }
            }
        }

        /// <summary>
        /// Returns false instead of throwing when anything fails, including an index outside the
        /// short range, which Convert.ToInt16 rejects.
        /// </summary>
        private bool Filtres_Ajoute_Slot(int p_intIndex)
        {
            var w_txt = new ctlCritere_Localisateur();
            try
            {
                // Reserves the key first so the null test below can read it without a missing-key
                // error.
                if (!_tab_txt_Filtre.ContainsKey(Convert.ToInt16(p_intIndex)))
                    _tab_txt_Filtre.Add(Convert.ToInt16(p_intIndex), null);
                // A control is added, wired and counted only when the slot is empty, so calling
                // again for a filled slot does not add a duplicate.
                if (_tab_txt_Filtre[Convert.ToInt16(p_intIndex)] is null)
                {
                    {
                        ref var withBlock = ref w_txt;
                        withBlock.FilterBox.CharacterCasing = CharacterCasing.Normal;
                        flp_Criteres.Controls.Add(w_txt);
                        // The flow break puts each criterion on its own line in the panel.
                        flp_Criteres.SetFlowBreak(w_txt, true);
                        _tab_txt_Filtre[Convert.ToInt16(p_intIndex)] = w_txt;
                        // Numero is set to the dictionary key; deletion and the current-task
                        // lookup read it back to find this slot.
                        withBlock.Numero = Convert.ToInt16(p_intIndex);
                        withBlock.Actif = false;
                        withBlock.Texte_Ajouter = _oBag.Local.GetText(Asy.Id_Res, "_#3899", "Ajouter un critère de recherche", Array.Empty<string>());
                        withBlock.Texte_Bouton = _oBag.Local.GetText(Asy.Id_Res, "_#3900", "Tâche sélectionnée", Array.Empty<string>());
                        withBlock.Texte_Bouton_Tip = _oBag.Local.GetText(Asy.Id_Res, "_#3901", "Information issue de la tâche sélectionnée ", Array.Empty<string>());
                        withBlock.Filtre_Ouvrir_Picker_Champ += Event_Filtres_Ouvrir_Picker_Champ;
                        withBlock.Filtre_Ouvrir_Picker_Valeur += Event_Filtres_Ouvrir_Picker_Valeur;
                        withBlock.Filtre_RAZ += Event_Filtres_RAZ;
                        withBlock.Filtre_Changement += Event_Filtres_Changement;
                        _tab_txt_Filtre[Convert.ToInt16(p_intIndex)].Filtre_Get_Information_Tache_Courante += Event_Filtre_Get_Information_Tache_Courante;
                        withBlock.Filtre_Supprime += Event_Filtres_Supprime;
                        withBlock.MouseHover += Event_Filtres_MouseHover;
                        // The filter count is raised only when a new control is placed, and it
                        // drives the height formula below.
                        _shtNbFiltres += 1;
                        withBlock.RbtnVisible = false;
                        // The current-task buttons are enabled only when a current task id is set.
                        f_Active_Boutons_Tache(_idTachecourante.HasValue, p_intIndex);
                    }
                }

                // The window needs 137 pixels plus 32 per filter. When short, it grows by 32 and
                // moves up by 32, so its bottom edge stays put. Example: 3 filters need 233
                // pixels.
                if (Height < 137 + _shtNbFiltres * 32)
                {
                    Location = new Point(Location.X, Location.Y - 32);
                    Height += 32;
                }
            }
            catch (Exception w_CatchDebugException)
            {
                return false;
            }

            return true;
        }

        private void f_Recalcul_Hauteur_Fenetre(bool p_blnForcer)
        {
            // Grows the window to 137 + 32 per filter when it is too short; passing true forces
            // that exact height even if it is taller.
            if (Height < 137 + _shtNbFiltres * 32 | p_blnForcer)
                Height = 137 + _shtNbFiltres * 32;
        }

        private void Filtres_Supprime_Slot(int p_intIndex)
        {
            int j = 0;
            try
            {
                // Indexes at or beyond the slot count are ignored and the filter count is left as
                // is.
                if (p_intIndex >= _tab_txt_Filtre.Count)
                    return;
                if (_tab_txt_Filtre[Convert.ToInt16(p_intIndex)] is object)
                {
                    {
                        var withBlock = _tab_txt_Filtre[Convert.ToInt16(p_intIndex)];
                        withBlock.Filtre_Ouvrir_Picker_Champ -= Event_Filtres_Ouvrir_Picker_Champ;
                        withBlock.Filtre_Ouvrir_Picker_Valeur -= Event_Filtres_Ouvrir_Picker_Valeur;
                        withBlock.Filtre_RAZ -= Event_Filtres_RAZ;
                        withBlock.Filtre_Changement -= Event_Filtres_Changement;
                        withBlock.Filtre_Get_Information_Tache_Courante -= Event_Filtre_Get_Information_Tache_Courante;
                        withBlock.Filtre_Supprime -= Event_Filtres_Supprime;
                        // While the form is closing, handlers are detached but the control is not
                        // taken out of the panel.
                        if (!IsClosing)
                            flp_Criteres.Controls.Remove(_tab_txt_Filtre[Convert.ToInt16(p_intIndex)]);
                    }
                }
            }
            catch (Exception w_CatchDebugException)
            {
            }

            // The emptied slot is then filled by shifting each later control down one key.
            _tab_txt_Filtre[Convert.ToInt16(p_intIndex)] = null;
            j = p_intIndex;
            // Each later non-null control moves to the previous key and has its Numero lowered by
            // one, so Numero keeps matching its key. Example: slots 0, 1, 2 with 1 removed leaves
            // the old slot 2 at key 1 with Numero 1 and key 2 empty.
            while (j <= _tab_txt_Filtre.Count)
            {
                if (_tab_txt_Filtre.ContainsKey(Convert.ToInt16(j)))
                {
                    if (_tab_txt_Filtre[Convert.ToInt16(j)] is object)
                    {
                        _tab_txt_Filtre[Convert.ToInt16(j - 1)] = _tab_txt_Filtre[Convert.ToInt16(j)];
                        _tab_txt_Filtre[Convert.ToInt16(j - 1)].Numero = Convert.ToInt16(_tab_txt_Filtre[Convert.ToInt16(j - 1)].Numero - 1);
                        _tab_txt_Filtre[Convert.ToInt16(j)] = null;
                    }
                }

                j += 1;
            }

            _shtNbFiltres -= 1;
        }

        private void Event_Filtres_Changement(object sender, EventArgs e)
        {
            f_Signale_Changement_Filtre();
        }

        private void Event_Filtres_Supprime(object sender, EventArgs e)
        {
            int j = 0;
            if (sender is null)
                return;
            _blnRecalculerListe = true;
            // The sender's Numero is used as the slot key, so the list is marked for recalculation
            // before that slot is removed.
            j = ((ctlCritere_Localisateur)sender).Numero;
            Filtres_Supprime_Slot(j);
        }

        private void Event_Filtres_MouseHover(object sender, EventArgs e)
        {
            // Resets the cursor while the pointer is over a criterion, replacing any cursor set
            // elsewhere on the form.
            Cursor = Cursors.Default;
        }

        private void Event_Filtre_Get_Information_Tache_Courante(object sender, EventArgs e)
        {
            int j = 0;
            if (sender is null)
                return;
            var w_ctl = (ctlCritere_Localisateur)sender;
            j = w_ctl.Numero;
            // Keeps the value held before the lookup, so a change is signalled only when the
            // current task's value differs from it.
            object intValeur = w_ctl.Valeur;
            w_ctl.Valeur = f_get_Valeur_Tache(j);
            if (w_ctl.Valeur != intValeur)
                f_Signale_Changement_Filtre();
        }

        private void f_Signale_Changement_Filtre()
        {
            // Any filter edit makes the cached results stale, so the first table of the result set
            // is emptied until the list is recalculated.
            _blnRecalculerListe = true;
            if (_ds_Liste is object)
                _ds_Liste.Tables[0].Clear();
            if (_frmMain != null)
            {
                // The highlight and filter buttons are unchecked with their backgrounds cleared,
                // and the main form is told to turn both actions off, so no highlighting or
                // filtering stays based on the old criteria.
                tsb_Evidence.Checked = false;
                tsb_Evidence.BackgroundImage = null;
                tsb_Filtrer.Checked = false;
                tsb_Filtrer.BackgroundImage = null;
                _frmMain.Action_Mettre_En_Evidence_Liste_Speciale(1, false, null, false);
                _frmMain.Action_Filtrer_Liste_Speciale(1, false, null, false);
            }

            // Runs last, after the highlight and filter buttons have been reset.
            f_Agencer_Bouton_Evidence(true);
        }
    }
}
