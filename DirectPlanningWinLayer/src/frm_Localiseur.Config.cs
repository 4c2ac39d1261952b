using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CalreVo.Controls;
using DirectPlanning.AppLayer;

namespace DirectPlanning.WinLayer;

/// <summary>
/// Le localiseur (Ctrl+L) : ses contrôles, son état, la recherche de ses critères sur les tâches
/// du planning (claAppListeParamTache), la grille du résultat, ses critères (champ, valeur, valeur
/// de la tâche sélectionnée) et les événements de la fenêtre sans bordure.
/// </summary>
public partial class frm_Localiseur
{
    internal Panel pnl_Titre;
    internal Panel pnl_Titre_Voir;
    internal Label lbl_Titre_Voir;
    internal PictureBox pic_Titre_Voir;
    internal Button btn_Close_Window;
    internal Label lbl_Titre;
    internal Panel pnl_Tools;
    internal ToolStrip ts_Onglets;
    internal ToolStrip ts_Menu;
    internal ToolStripButton tsb_Criteres;
    internal ToolStripSeparator ToolStripSeparator4;
    internal ToolStripButton tsb_Affiche_Liste;
    internal ToolStripSeparator ToolStripSeparator5;
    internal ToolStripButton tsb_Evidence;
    internal ToolStripSeparator ToolStripSeparator1;
    internal ToolStripButton tsb_Filtrer;
    internal ToolStripSeparator ToolStripSeparator2;
    internal ToolStripButton tsb_Premier;
    internal ToolStripButton tsb_Precedent;
    internal ToolStripButton tsb_Suivant;
    internal ToolStripButton tsb_Dernier;
    internal ToolStripSeparator ToolStripSeparator3;
    internal ToolStripLabel tsl_Information;
    internal Panel pnl_Criteres;
    internal FlowLayoutPanel flp_Criteres;
    internal VSCheckBox chk_Non_Planifier;
    internal VSCheckBox chk_Terminer;
    internal VSCheckBox chk_Planifier;
    internal VSDateTimeBox dte_DateFin;
    internal VSCheckBox chk_DateFin;
    internal VSDateTimeBox dte_DateDebut;
    internal Label lbl_Voir_Taches;
    internal VSCheckBox chk_DateDebut;
    internal Panel pnl_Liste_Grille;
    internal VSDataGridView gri_Liste;
    internal Panel pnl_Liste;
    internal ImageList imgListe;

    /// <summary>Nombre de critères au plus (clés 1 à 10, options Filtre_Actif_1 à Filtre_Actif_10).</summary>
    private const short _ctMaxFiltres = 10;

    private claBag _oBag;
    private ClaAppPlanning _oPlanning;
    private frmMain _frmMain;
    private claAppGestionTache _oTacheSource;
    private claXMLListeParamTache _oXML_Origine;
    private claAppListeParamTache _oListeParam;
    private dsListeConfig.dtListeGroupeDataTable _dt_Groupe;
    private dsListeConfig.dtListeChampDataTable _dt_ChampRef;
    private Dictionary<short, ctlCritere_Localisateur> _tab_txt_Filtre;
    private short _shtNbFiltres;
    private DataSet _ds_Liste;
    private DataView _dv_Liste;
    private int _idColIdentifiant = -1;
    private long? _idTachecourante;

    private bool _blnBasculeVoirPlus;
    private bool _blnRecalculerListe;
    private bool _blnChargement;
    private bool _blnSelectionEnCours;
    private bool _blnDeplacementEnCours;
    private bool _blnMiseEnEvidenceSuspendue;
    private bool _blnCLosing;
    private bool _chkNonPlanifier;
    private bool _chkPlanifier;
    private bool _chkTerminer;
    private bool _chkdteDebut;
    private bool _chkdteFin;
    private DateTime _olddteDebut;
    private DateTime _odldteFin;
    private Size _szLastSize;
    private int _lastBottom;
    private int _lastRight;
    private Point w_LocationSouris;

    //' ===========================================
    //'     Appels de la fenêtre principale
    //' ===========================================

    /// <summary>Des tâches ont changé : le résultat est à relire ; p_blnForcer le relit tout de suite s'il est affiché.</summary>
    public void Recalculer(bool p_blnForcer)
    {
        _blnRecalculerListe = true;
        if (p_blnForcer && !_blnChargement && pnl_Liste_Grille.Visible)
            f_Recharge_Grille(true);
        f_Agencer_Bouton_Evidence(true);
    }

    /// <summary>La fenêtre principale met en évidence ou filtre d'une autre source : la mise en évidence d'ici est suspendue.</summary>
    public void Suspend_Mise_En_Evidence(bool p_blnSuspend)
    {
        _blnMiseEnEvidenceSuspendue = p_blnSuspend;
        if (_frmMain != null && p_blnSuspend && tsb_Evidence.Checked)
        {
            tsb_Evidence.Checked = false;
            tsb_Evidence.BackgroundImage = null;
        }
        f_Agencer_Bouton_Evidence(true);
    }

    /// <summary>
    /// La tâche sélectionnée dans la fenêtre principale (null : aucune ; -1 : plusieurs) : elle
    /// donne les valeurs du bouton « Tâche sélectionnée » des critères, et sa ligne est sélectionnée.
    /// </summary>
    public void Changement_Selection(long? p_idTache)
    {
        if (_blnDeplacementEnCours || _blnSelectionEnCours)
            return;
        _idTachecourante = p_idTache.HasValue && p_idTache.Value > 0 ? p_idTache : null;
        foreach (short w_Numero in _tab_txt_Filtre.Keys.ToList())
            f_Active_Boutons_Tache(_idTachecourante.HasValue, w_Numero);
        gri_Liste.ClearSelection();
        if (_idTachecourante.HasValue && _idColIdentifiant >= 0)
        {
            foreach (DataGridViewRow w_Row in gri_Liste.Rows)
            {
                if (Convert.ToInt64(w_Row.Cells[_idColIdentifiant].Value) == _idTachecourante.Value)
                {
                    w_Row.Selected = true;
                    gri_Liste.FirstDisplayedScrollingRowIndex = w_Row.Index;
                    break;
                }
            }
        }
        f_Agencer_Bouton_Evidence(false);
    }

    //' ===========================================
    //'       Recherche et grille du résultat
    //' ===========================================

    /// <summary>
    /// Lit les tâches que les critères retiennent : les critères actifs (filtres de leur champ),
    /// planifiées / non planifiées / terminées et la période du… au… cochées, dans la table
    /// dt_liste de _ds_Liste, avec les colonnes de la liste et l'identifiant de la tâche.
    /// </summary>
    private bool Liste_Charger_Dataset(bool p_ChargerListeVide, eDemandeRequeteSQL p_Demande_Requete)
    {
        _dt_ChampRef.ClearRequired();
        foreach (string w_Champ in new[] { "NUM_ORDRE_RESSOURCE", "DATE_DEBUT_TACHE", "FLAG_TACHE_A_PLANIFIER" })
            _dt_ChampRef.RequireField(w_Champ);
        _oListeParam.Options = new claXMLListeParamTacheOptions { Inclure_Non_Planifie = chk_Non_Planifier.Checked, Inclure_Termine = chk_Terminer.Checked };
        _oListeParam.Flag_Inclure_Non_Planifie = chk_Non_Planifier.Checked;
        _oListeParam.Restriction_Date_Debut = chk_DateDebut.Checked && !dte_DateDebut.IsNullDate() ? dte_DateDebut.BoxDate.Date : DateTime.MinValue;
        _oListeParam.Restriction_Date_Fin = chk_DateFin.Checked && !dte_DateFin.IsNullDate() ? dte_DateFin.BoxDate.Date.AddDays(1) : DateTime.MaxValue;
        // Les tâches planifiées ne sont retenues que cochées ; les non planifiées suivent l'option.
        _oListeParam.Filtre_Primaire = p_ChargerListeVide ? " 1=2 " : (chk_Planifier.Checked ? string.Empty : "FLAG_TACHE_A_PLANIFIER = true");
        var w_Filtres = new List<string>();
        foreach (ctlCritere_Localisateur w_ctl in _tab_txt_Filtre.Values.Where(c => c != null && c.Actif && !string.IsNullOrEmpty(c.Tag as string)))
        {
            if (string.IsNullOrWhiteSpace(w_ctl.FilterBox.BoxText))
                continue;
            _dt_ChampRef.RequireField((string)w_ctl.Tag);
            if (!w_ctl.FilterBox.BuildFilter())
            {
                if (Visible)
                    MessageBox.Show(this, _oBag.Local.GetText(Asy.Id_Res, "_#1663", "La syntaxe d'une des expressions dans les filtres de l'onglet 'Sélection' est incorrecte."), Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            w_Filtres.Add("(" + w_ctl.FilterBox.Filter + ")");
        }
        _oListeParam.Filtre_Secondaire = string.Join(" AND ", w_Filtres);
        // Un DataSet neuf à chaque lecture, comme la recherche (Grille_Creer_Dataset) : la vue triée
        // de la lecture précédente (_dv_Liste) reste sur l'ancienne table, dont Fill_Liste refait les colonnes.
        _ds_Liste = new DataSet();
        _ds_Liste.Tables.Add(new DataTable("dt_liste"));
        try
        {
            _oListeParam.Fill_Liste(_ds_Liste, _dt_ChampRef, p_Demande_Requete);
        }
        catch (Exception ex)
        {
            if (Visible)
                MessageBox.Show(this, _oBag.Local.GetText(Asy.Id_Res, "_#1664", "Echec de la lecture des données : ") + Environment.NewLine + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return false;
        }
        return true;
    }

    /// <summary>Colonnes de la grille : l'identifiant caché, puis les champs cochés dans leur ordre, à leur largeur.</summary>
    private bool Grille_Generer_Colonnes()
    {
        DataTable w_dt = _ds_Liste.Tables["dt_liste"];
        VSDataGridViewColumn w_colId = gri_Liste.AddColumn("Id", "ID_TACHE", eTextBoxColumnType.Integer, 60, true, null);
        w_colId.Visible = false;
        _idColIdentifiant = w_colId.Index;
        foreach (dsListeConfig.dtListeChampRow w_Champ in _dt_ChampRef.Select("Checked = 1", "Order").Cast<dsListeConfig.dtListeChampRow>())
        {
            if (!w_dt.Columns.Contains(w_Champ.FieldName) || w_Champ.FieldName == "ID_TACHE")
                continue;
            VSDataGridViewColumn w_Col = gri_Liste.AddColumn(w_Champ.HeaderText, w_Champ.FieldName, frmDetailListeParametrable.Convert_IdStyle_to_ColumnType((eSchemaStyleChampListe)w_Champ.id_Style), w_Champ.Width, true, null);
            if (w_dt.Columns[w_Champ.FieldName].DataType == typeof(DateTime))
                w_Col.Format = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern.Replace("yyyy", "yy") + " " + System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern;
        }
        return gri_Liste.Columns.Count > 1;
    }

    /// <summary>Identifiant de la tâche de la ligne p_rowIndex de la grille ; -1 hors des lignes.</summary>
    private long f_get_Identifiant_Tache_Grille_Row(int p_rowIndex)
    {
        if (p_rowIndex < 0 || p_rowIndex >= gri_Liste.RowCount || _idColIdentifiant < 0)
            return -1L;
        return Convert.ToInt64(gri_Liste.Rows[p_rowIndex].Cells[_idColIdentifiant].Value);
    }

    /// <summary>Sélectionne la tâche dans la fenêtre principale (qui la montre), l'origine étant le localiseur.</summary>
    private void f_Action_Positionne_Tache_Xgantt(long p_idTache)
    {
        if (_frmMain == null || p_idTache < 0)
            return;
        _frmMain.Action_Selectionner_Tache((int)p_idTache, true, this);
        claAppGestionTache.Factory(_oPlanning, p_idTache, ref _oTacheSource, false);
    }

    private void f_Action_Centrer_Sur_Tache(long p_idTache)
    {
        f_Action_Positionne_Tache_Xgantt(p_idTache);
    }

    private void f_Action_Detail_Tache(long p_idTache)
    {
        if (_frmMain == null || p_idTache < 0)
            return;
        _frmMain.Action_Modifier_Tache(p_idTache, eModeSaisie.Consultation, null);
    }

    //' ===========================================
    //'                 Critères
    //' ===========================================

    /// <summary>
    /// Place le champ p_FieldName (son libellé, son type de filtre) et son texte de filtre dans le
    /// critère qui porte déjà ce champ, sinon dans le premier critère libre ; faux s'il n'y en a pas
    /// ou si le champ n'est pas filtrable.
    /// </summary>
    private bool Filtres_Remplir_Slot(string p_FieldName, string p_New_Filter)
    {
        if (string.IsNullOrEmpty(p_FieldName))
            return true;
        ctlCritere_Localisateur w_ctl = _tab_txt_Filtre.OrderBy(k => k.Key).Select(k => k.Value).FirstOrDefault(c => c != null && (string)c.Tag == p_FieldName)
            ?? _tab_txt_Filtre.OrderBy(k => k.Key).Select(k => k.Value).FirstOrDefault(c => c != null && string.IsNullOrEmpty(c.Tag as string));
        if (w_ctl == null)
            return false;
        return f_Remplir_Critere(w_ctl, p_FieldName, p_New_Filter);
    }

    private bool f_Remplir_Critere(ctlCritere_Localisateur p_ctl, string p_FieldName, string p_New_Filter)
    {
        dsListeConfig.dtListeChampRow w_Row = _dt_ChampRef.FindByFieldName(p_FieldName);
        if (w_Row == null || !w_Row.FilterEnabled)
            return false;
        p_ctl.Tag = p_FieldName;
        p_ctl.Label = w_Row.LongName;
        p_ctl.Texte = w_Row.LongName;
        p_ctl.FilterBox.Engine = eFilterTextBoxEngine.Dataset;
        p_ctl.FilterBox.ColumnName = p_FieldName;
        p_ctl.FilterBox.DefaultOperatorIsEqual = true;
        p_ctl.ColumnType = frmDetailListeParametrable.Convert_IdStyle_to_FilterColumnType((eSchemaStyleChampListe)w_Row.id_Style);
        p_ctl.RbtnVisible = (eSchemaStyleChampListe)w_Row.id_Style == eSchemaStyleChampListe.BOOLEAN_ONLY || (!string.IsNullOrEmpty(w_Row.JoinTable) && w_Row.PickerEnabled);
        p_ctl.Valeur = p_New_Filter;
        p_ctl.Actif = true;
        return true;
    }

    /// <summary>Active le bouton « Tâche sélectionnée » du critère p_intIndex quand une tâche est sélectionnée.</summary>
    private void f_Active_Boutons_Tache(bool p_blnActif, int p_intIndex)
    {
        if (_tab_txt_Filtre.TryGetValue((short)p_intIndex, out ctlCritere_Localisateur w_ctl) && w_ctl != null)
            w_ctl.ActiveBoutonTache(p_blnActif);
    }

    /// <summary>Valeur du champ du critère p_intIndex sur la tâche sélectionnée (texte de filtre), null sans tâche ou sans champ.</summary>
    private object f_get_Valeur_Tache(int p_intIndex)
    {
        if (!_idTachecourante.HasValue || !_tab_txt_Filtre.TryGetValue((short)p_intIndex, out ctlCritere_Localisateur w_ctl) || w_ctl == null)
            return null;
        string w_Champ = w_ctl.Tag as string;
        if (string.IsNullOrEmpty(w_Champ))
            return null;
        var w_dt = new DataTable("dt_liste");
        w_dt.Columns.Add("ID_TACHE", typeof(long));
        if (w_Champ != "ID_TACHE")
            w_dt.Columns.Add(w_Champ, typeof(object));
        DataRow w_Ligne = w_dt.Rows.Add(_idTachecourante.Value);
        _oListeParam.Refresh_Datarow_Liste(w_Ligne);
        object w_Valeur = w_Ligne[w_Champ];
        if (w_Valeur == DBNull.Value)
            return null;
        if (w_Valeur is bool w_bln)
            return w_bln ? "1" : "0";
        if (w_Valeur is DateTime w_Date)
            return w_Date.ToShortDateString();
        return Convert.ToString(w_Valeur);
    }

    /// <summary>
    /// Choix du champ d'un critère ; un critère rempli qui était le dernier en ajoute un vide
    /// pour le critère suivant. « ? » retire le champ.
    /// </summary>
    private void Event_Filtres_Ouvrir_Picker_Champ(object sender, EventArgs e)
    {
        if (sender is not ctlCritere_Localisateur w_ctl)
            return;
        using (var w_Picker = new frmPickerTreeView(_oBag))
        {
            Rectangle w_Zone = w_ctl.RectangleToScreen(w_ctl.ClientRectangle);
            w_Picker.dt_Champ = _dt_ChampRef;
            w_Picker.dt_Groupe = _dt_Groupe;
            w_Picker.Flag_Picker_Filtre = true;
            w_Picker.Location = new Point(w_Zone.X, f_Haut_Picker(w_Zone, w_Picker.Height));
            w_Picker.Formulaire_Configurer(_oPlanning.Type_Planning);
            if (w_Picker.ShowDialog(this) == DialogResult.OK && string.Compare(w_Picker.Code_Choisi, "?", true) != 0
                && f_Remplir_Critere(w_ctl, w_Picker.Code_Choisi, string.Empty))
            {
                if (w_ctl.Numero == _tab_txt_Filtre.Keys.Max() && w_ctl.Numero < _ctMaxFiltres)
                    Filtres_Ajoute_Slot(w_ctl.Numero + 1);
            }
            else if (string.IsNullOrEmpty(w_ctl.Tag as string))
                w_ctl.Actif = false;
        }
        f_Signale_Changement_Filtre();
    }

    /// <summary>
    /// Le haut d'un picker de p_Hauteur ouvert pour le critère p_Zone : sous lui, au-dessus sans place dessous ;
    /// le Formulaire_Configurer du picker, appelé ensuite, le garde dans l'écran.
    /// </summary>
    private static int f_Haut_Picker(Rectangle p_Zone, int p_Hauteur)
    {
        Rectangle w_Ecran = Screen.GetWorkingArea(p_Zone);
        return p_Zone.Bottom + p_Hauteur <= w_Ecran.Bottom ? p_Zone.Bottom : Math.Max(w_Ecran.Top, p_Zone.Top - p_Hauteur);
    }

    /// <summary>Choix de la valeur d'un critère dans la liste des codes de son champ (oui / non pour un booléen).</summary>
    private void Event_Filtres_Ouvrir_Picker_Valeur(object sender, EventArgs e)
    {
        if (sender is not ctlCritere_Localisateur w_ctl || string.IsNullOrEmpty(w_ctl.Tag as string))
            return;
        dsListeConfig.dtListeChampRow w_Row = _dt_ChampRef.FindByFieldName((string)w_ctl.Tag);
        if (w_Row == null)
            return;
        using (var w_Picker = new frmPickerFiltreListeParam(_oBag, ref _oPlanning))
        {
            w_Picker.TextBox = w_ctl.FilterBox;
            if ((eSchemaStyleChampListe)w_Row.id_Style == eSchemaStyleChampListe.BOOLEAN_ONLY)
            {
                var w_ds = new DataSet();
                DataTable w_dt = w_ds.Tables.Add("boolean");
                w_dt.Columns.Add("CODE", typeof(string));
                w_dt.Columns.Add("LIBELLE", typeof(string));
                w_dt.Rows.Add("1", _oBag.Local.GetText(Asy.Id_Res, "_#1660", "OUI"));
                w_dt.Rows.Add("0", _oBag.Local.GetText(Asy.Id_Res, "_#1659", "NON"));
                w_Picker.Nom_DataTable = "boolean";
                w_Picker.Nom_Colonne_Code = "CODE";
                w_Picker.Nom_Colonne_Libelle = "LIBELLE";
                w_Picker.SelectionMultiplePermise = false;
                w_Picker.SelectionLibelle = false;
                w_Picker.Largeur_Colonne_Code = 0;
                w_Picker.ds_ListeCodes = w_ds;
            }
            else
            {
                if (string.IsNullOrEmpty(w_Row.JoinTable))
                    return;
                string w_Tri = w_Picker.Tri;
                DataSet w_ds = null;
                _oListeParam.Fill_Picker_CodeLibelle(w_Row.JoinTable, (int)w_Row.NumDonnee, ref w_ds, ref w_Tri);
                if (w_ds == null)
                    return;
                w_Picker.Tri = w_Tri;
                w_Picker.ds_ListeCodes = w_ds;
                w_Picker.Nom_DataTable = w_Row.JoinTable;
                w_Picker.Nom_Colonne_Code = w_Row.JoinCodColumn.Length > 0 ? w_Row.JoinCodColumn : w_Row.CodColumn;
                w_Picker.Nom_Colonne_Libelle = w_Row.JoinDataColumn;
                w_Picker.NumDonnee = w_Row.NumDonnee;
                w_Picker.SelectionMultiplePermise = true;
                w_Picker.SelectionLibelle = frmDetailListeParametrable.Selection_Par_Libelle(w_Row);
            }
            Rectangle w_Zone = w_ctl.RectangleToScreen(w_ctl.ClientRectangle);
            w_Picker.Location = new Point(Math.Max(0, w_Zone.Right - w_Picker.Width), f_Haut_Picker(w_Zone, w_Picker.Height));
            w_Picker.Formulaire_Configurer();
            if (w_Picker.ShowDialog(this) == DialogResult.OK)
                f_Signale_Changement_Filtre();
        }
    }

    /// <summary>Efface la valeur d'un critère (son champ reste).</summary>
    private void Event_Filtres_RAZ(object sender, EventArgs e)
    {
        if (sender is not ctlCritere_Localisateur w_ctl)
            return;
        w_ctl.Valeur = null;
        f_Signale_Changement_Filtre();
    }

    //' ===========================================
    //'        Onglets, grille et fenêtre
    //' ===========================================

    private void ts_Criteres_Click(object sender, EventArgs e)
    {
        f_Bascule_Affiche_Criteres(true);
    }

    /// <summary>Montre le résultat, relu d'abord si un critère a changé.</summary>
    private void ts_Affiche_Liste_Click(object sender, EventArgs e)
    {
        if (_blnRecalculerListe || _ds_Liste == null)
            f_Recharge_Grille(true);
        f_Bascule_Affiche_Criteres(false);
        f_Agencer_Bouton_Evidence(true);
    }

    private void gri_Liste_SelectionChanged(object sender, EventArgs e)
    {
        if (!IsClosing)
            f_Agencer_Bouton_Evidence(false);
    }

    /// <summary>Un clic droit sur une ligne non sélectionnée la sélectionne seule avant le menu.</summary>
    private void gri_Liste_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
    {
        if (e.Button == MouseButtons.Right && e.RowIndex >= 0 && !gri_Liste.Rows[e.RowIndex].Selected)
            gri_Liste.RowSelectionChange(e.RowIndex);
    }

    /// <summary>Double-clic sur une ligne : la tâche est sélectionnée et montrée dans la fenêtre principale.</summary>
    private void gri_Gamme_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
    {
        if (e.RowIndex < 0)
            return;
        _blnDeplacementEnCours = true;
        f_Action_Positionne_Tache_Xgantt(f_get_Identifiant_Tache_Grille_Row(e.RowIndex));
        _blnDeplacementEnCours = false;
    }

    /// <summary>Ctrl+double-clic : le détail de la tâche s'ouvre.</summary>
    private void gri_Liste_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
    {
        if (e.RowIndex >= 0 && (ModifierKeys & Keys.Control) != 0)
            f_Action_Detail_Tache(f_get_Identifiant_Tache_Grille_Row(e.RowIndex));
    }

    /// <summary>Menu de la grille : centrer, modifier (en modification), tout sélectionner, sélectionner dans le planning.</summary>
    private void gri_Liste_ContextMenuShow(object sender, VSDataGridViewContextMenuEventArg e)
    {
        e.ContextMenu.Items.Clear();
        if (f_get_Identifiant_Tache_Grille_Row(e.RowIndex) == -1L)
            return;
        bool w_blnPlusieurs = gri_Liste.SelectedRows.Count > 1;
        e.ContextMenu.Items.Add(new ToolStripMenuItem(_oBag.Local.GetText(Asy.Id_Res, "_#3324", "Centrer sur la tâche"), My.Resources.Images.centrer_tache_16, onClickMenu) { Tag = "1", Enabled = !w_blnPlusieurs });
        if (_oPlanning.ModeSaisie == eModeSaisie.Consultation || _oPlanning.ModeSaisie == eModeSaisie.EcranTache)
            e.ContextMenu.Items.Add(new ToolStripMenuItem(_oBag.Local.GetText(Asy.Id_Res, "_#3796", "Modifier la tâche"), My.Resources.Images.modifier_tache_16, onClickMenu) { Tag = "2", Enabled = !w_blnPlusieurs });
        e.ContextMenu.Items.Add(new ToolStripSeparator());
        e.ContextMenu.Items.Add(new ToolStripMenuItem(_oBag.Local.GetText(Asy.Id_Res, "_#3890", "Sélectionner tout (Ctrl+A)"), null, onClickMenu) { Tag = "4" });
        e.ContextMenu.Items.Add(new ToolStripMenuItem(_oBag.Local.GetText(Asy.Id_Res, "_#3974", "Sélectionner dans le planning"), My.Resources.Images.select16, onClickMenu) { Tag = "5" });
    }

    private void btn_Close_Window_Click(object sender, EventArgs e)
    {
        Close();
    }

    private void btn_Close_Window_MouseMove(object sender, MouseEventArgs e)
    {
        Cursor = Cursors.Default;
    }

    /// <summary>La fenêtre sans bordure se déplace en tirant son titre, sa barre ou ses panneaux.</summary>
    private void f_Suivre_Souris(MouseEventArgs e)
    {
        if (!IsClosing)
            f_Deplace_Fenetre(e.Location, e.Button == MouseButtons.Left);
    }

    private void frm_Gamme_Courante_MouseMove(object sender, MouseEventArgs e) => f_Suivre_Souris(e);
    private void pnl_Titre_MouseMove(object sender, MouseEventArgs e) => f_Suivre_Souris(e);
    private void lbl_Titre_MouseMove(object sender, MouseEventArgs e) => f_Suivre_Souris(e);
    private void pnl_Titre_Voir_MouseMove(object sender, MouseEventArgs e) => f_Suivre_Souris(e);
    private void pnl_Tools_MouseMove(object sender, MouseEventArgs e) => f_Suivre_Souris(e);
    private void ts_Onglets_MouseMove(object sender, MouseEventArgs e) => f_Suivre_Souris(e);
    private void pnl_Criteres_MouseMove(object sender, MouseEventArgs e) => f_Suivre_Souris(e);
    private void flp_Criteres_MouseMove(object sender, MouseEventArgs e) => f_Suivre_Souris(e);
    private void pnl_Liste_Grille_MouseMove(object sender, MouseEventArgs e) => f_Suivre_Souris(e);

    /// <summary>Sur la grille, seul un tirage commencé ailleurs se poursuit (la grille garde ses clics).</summary>
    private void pnl_Grille_MouseMove(object sender, MouseEventArgs e)
    {
        if (_blnDeplacementEnCours)
            f_Suivre_Souris(e);
    }

    private void gri_Gamme_MouseMove(object sender, MouseEventArgs e)
    {
        if (_blnDeplacementEnCours && e.Button == MouseButtons.Left)
            f_Suivre_Souris(e);
    }

    private void gri_Liste_MouseMove(object sender, MouseEventArgs e)
    {
        if (!_blnDeplacementEnCours)
            Cursor = Cursors.Default;
    }

    private void Menu_MouseMove(object sender, MouseEventArgs e)
    {
        Cursor = Cursors.Default;
    }

    private void ToolStrip1_MouseMove(object sender, MouseEventArgs e)
    {
        Cursor = Cursors.Default;
    }

    private void ts_Menu_MouseHover(object sender, EventArgs e)
    {
        Cursor = Cursors.Default;
    }

    /// <summary>Fin d'un tirage : la place de la fenêtre est retenue.</summary>
    private void f_Fin_Deplacement()
    {
        if (_blnDeplacementEnCours)
            f_Signale_Position_Fenetre();
        _blnDeplacementEnCours = false;
        f_Efface_Variables_Position();
        f_Resume_Formulaire();
    }

    private void pnl_Titre_MouseUp(object sender, MouseEventArgs e) => f_Fin_Deplacement();
    private void lbl_Titre_MouseUp(object sender, MouseEventArgs e) => f_Fin_Deplacement();
    private void pnl_Liste_Grille_MouseUp(object sender, MouseEventArgs e) => f_Fin_Deplacement();
    private void flp_Criteres_MouseUp(object sender, MouseEventArgs e) => f_Fin_Deplacement();
    private void ts_Onglets_MouseUp(object sender, MouseEventArgs e) => f_Fin_Deplacement();
    private void gri_Liste_MouseUp(object sender, MouseEventArgs e) => f_Fin_Deplacement();

    private void pnl_Liste_Grille_MouseDown(object sender, MouseEventArgs e) => f_Suspend_Formulaire();
    private void flp_Criteres_MouseDown(object sender, MouseEventArgs e) => f_Suspend_Formulaire();
    private void ts_Onglets_MouseDown(object sender, MouseEventArgs e) => f_Suspend_Formulaire();
    private void gri_Liste_MouseDown(object sender, MouseEventArgs e) => f_Suspend_Formulaire();
    private void pnl_Titre_Voir_MouseDown(object sender, MouseEventArgs e) => f_Suspend_Formulaire();

    /// <summary>Un clic sans déplacement sur « Voir plus / moins » bascule la taille ; sinon fin du tirage.</summary>
    private void pnl_Titre_Voir_MouseUp(object sender, MouseEventArgs e)
    {
        if (w_LocationSouris == Cursor.Position)
        {
            f_Action_Bascule_Affichage(true);
            f_Resume_Formulaire();
        }
        else
            f_Fin_Deplacement();
    }

    private void pnl_Titre_MouseDoubleClick(object sender, MouseEventArgs e)
    {
        f_Action_Bascule_Affichage(true);
    }

    private void lbl_Titre_MouseDoubleClick(object sender, MouseEventArgs e)
    {
        f_Action_Bascule_Affichage(true);
    }
}
