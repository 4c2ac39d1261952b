using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Management;
using System.Windows.Forms;
using CalreVo.Controls;
using CalreVo.Kernel;
using DirectPlanning.AppLayer;

namespace DirectPlanning.WinLayer;

/// <summary>
/// Classe de gestion de la fenêtre de liste contenant les plugins
/// </summary>
public partial class frmListePlugin : frmListeRoot
{
    private claAppGestionPluginCollection _oclaGestion;

    private string _FiltreListe;

    private string _TableName;

    private string _ColumnName_Code;

    private int _IdxColCodeInterne;

    private int _IdxColStatut;

    private DataSet _ds;

    public frmListePlugin()
    {
        InitializeComponent();
    }

    public frmListePlugin(claBag p_oBag, AppLayer.ClaAppPlanning p_oPlanning) : base(p_oBag, p_oPlanning)
    {
        InitializeComponent();
        _oclaGestion = _oPlanning.Collection_Plugins;
        _TableName = _oPlanning.dsPlugin.PLUGIN.TableName;
        _ColumnName_Code = _oPlanning.dsPlugin.PLUGIN.GUIDColumn.ColumnName;
        // The handler is added here and removed in FormClosing, so the collection no longer calls
        // into this form once it closes.
        _oclaGestion.Message_Court += f_Gestion_Message_Court;
    }

    /// <summary>
    /// Fonction de configuration du formulaire
    /// </summary>
    /// <param name="p_Mode">Mode de saisie</param>
    /// <returns>True si OK</returns>
    public bool Formulaire_Configurer(eModeSaisie p_Mode)
    {
        base.Formulaire_Configurer(p_Mode);
        // The base filter is empty, so only the expression from grf_Liste ends up in the row
        // filter.
        _FiltreListe = string.Empty;
        // The filter bar is hidden, and there is no create or duplicate action from this list.
        grf_Liste.Visible = false;
        ts_btn_Liste_Nouveau.Visible = false;
        ts_btn_Liste_Dupliquer.Visible = false;
        Formulaire_Localiser();
        // The order matters: the dataset and grid are built first, then filled and bound to
        // _dv_Liste, and only then filtered, since filtering uses _dv_Liste.
        Formulaire_Liste_Charger();
        Formulaire_Raffraichir_Liste();
        Grille_Filtrer_Liste();
        _FormulaireCharge = true;
        return true;
    }

    /// <summary>
    /// Procédure permetttant de rafraichir la barre de status du formulaire
    /// </summary>
    private void Formulaire_Raffraichir_Barre_Status()
    {
        if (_dv_Liste.Count > 1)
        {
            // Count is above 1 here, so "#,###" never yields an empty string. For example, 1234
            // becomes "1,234" with an en-US group separator.
            bar_Status_pan_0.Text = _oLocal.GetText(Asy.Id_Res, "_#2792", "%1 éléments trouvés", _dv_Liste.Count.ToString("#,###"));
        }
        else if (_dv_Liste.Count == 1)
        {
            bar_Status_pan_0.Text = _oLocal.GetText(Asy.Id_Res, "_#2793", "1 élément trouvé", Array.Empty<string>());
        }
        else
        {
            bar_Status_pan_0.Text = _oLocal.GetText(Asy.Id_Res, "_#2794", "Aucun élément trouvé", Array.Empty<string>());
        }
        // The context menu is rebuilt with only the modify and delete entries.
        bar_Status_pan_1.Text = "";
        ts_popr_Liste.Items.Clear();
        ts_popr_Liste.Items.Add(ts_pop_Liste_Modifier);
        ts_popr_Liste.Items.Add(ts_pop_Liste_Supprimer);
    }

    /// <summary>
    /// Sous programme chargé de la gestion des chaines de caractères sur le formulaire
    /// en fonction de la langue sélectionnée
    /// </summary>
    protected override void Formulaire_Localiser()
    {
        base.Formulaire_Localiser();
        Text = _oLocal.GetText(Asy.Id_Res, "_#3716", "Configuration des plugins", Array.Empty<string>());
        ts_btn_Liste_Modifier.ToolTipText = _oLocal.GetText(Asy.Id_Res, "_#3717", "Configurer le plugin", Array.Empty<string>());
        ts_btn_Liste_Supprimer.ToolTipText = _oLocal.GetText(Asy.Id_Res, "_#3718", "Supprimer le plugin", Array.Empty<string>());
    }

    /// <summary>
    /// Procédure permettant de charger la liste des plugins et de créer les autre colonnes
    /// utilisées pour l'affichage d'informations interprétées
    /// </summary>
    protected override void Formulaire_Liste_Charger()
    {
        Plugin_Creer_Dataset();
        Plugin_Init_Grille();
        Plugin_Ajouter_MenusBoutons();
    }

    /// <summary>
    /// Procédure assurant le rafraichissement des informations affichées sur cet écran
    /// </summary>
    public override void Formulaire_Raffraichir_Liste(object p_Code = null)
    {
        claAppGestionPlugin oPlugin;

        // The form's own copy is emptied and refilled from dsPlugin on every refresh. It is a
        // clone of dsPlugin with the extra SUP_ columns, so the merge leaves those columns null
        // until the loop below fills them.
        _ds.Clear();
        _ds.Merge(_oPlanning.dsPlugin);
        _ds.AcceptChanges();

        // Select returns an array, so writing to the rows inside the loop does not disturb the
        // enumeration.
        foreach (DataRow oRow in _ds.Tables[_TableName].Select("", "", DataViewRowState.CurrentRows))
        {
            var strCode = oRow[_ColumnName_Code].ToString();
            oPlugin = _oPlanning.Collection_Plugins.FindByGUID(strCode);
            // A row with no matching plugin in the collection gets blank labels and status 0,
            // which shows it in gray and lets it be deleted.
            if (oPlugin == null)
            {
                oRow["SUP_DESCRIPTION"] = "";
                oRow["SUP_LIB_DECLENCHEUR"] = "";
                oRow["SUP_STATUT"] = 0;
                oRow["SUP_LIB_STATUT"] = "";
                oRow["SUP_LIB_RESULTAT"] = "";
            }
            else
            {
                // The activation status is refreshed before StatutActivation is read, so the
                // status column matches the plugin's current state.
                oPlugin.Raffraichir_Statut_Activation();
                oRow["SUP_DESCRIPTION"] = oPlugin.Description;
                // The localisation source comes back as a string and goes through int.Parse, which
                // throws if it is not numeric.
                oRow["SUP_LIB_DECLENCHEUR"] = _oBag.Local.GetText(int.Parse(claEnumAcces.GetSourceLocalisation(oPlugin.Declencheur, My.Resources.Resources.ID_RES)), claEnumAcces.GetCodeLocalisation(oPlugin.Declencheur), claEnumAcces.GetDescription(oPlugin.Declencheur), Array.Empty<string>());
                oRow["SUP_STATUT"] = oPlugin.StatutActivation;
                oRow["SUP_LIB_STATUT"] = _oBag.Local.GetText(int.Parse(claEnumAcces.GetSourceLocalisation(oPlugin.StatutActivation, My.Resources.Resources.ID_RES)), claEnumAcces.GetCodeLocalisation(oPlugin.StatutActivation), claEnumAcces.GetDescription(oPlugin.StatutActivation), Array.Empty<string>());
                oRow["SUP_LIB_RESULTAT"] = oPlugin.Texte_Resultat_Derniere_Execution;
            }
        }
       
        Plugin_Charger_Liste();
        Formulaire_Raffraichir_Barre_Status();
        // When a code is given, the row holding that GUID in the hidden column is selected again
        // after the refresh.
        if (p_Code != null)
        {
            f_Select_Code(p_Code);
        }
        gri_Liste.Refresh();
        // Moving a row up or down needs at least two rows.
        if (_dv_Liste.Count < 2)
        {
            ts_btn_Liste_Down.Enabled = false;
            ts_btn_Liste_Up.Enabled = false;
        }
        else
        {
            ts_btn_Liste_Down.Enabled = true;
            ts_btn_Liste_Up.Enabled = true;
        }
        // With no rows, modify and delete are disabled. The early return skips the lines that
        // re-enable them.
        if (_dv_Liste.Count == 0)
        {
            ts_btn_Liste_Modifier.Enabled = false;
            ts_btn_Liste_Supprimer.Enabled = false;
            return;
        }
        ts_btn_Liste_Modifier.Enabled = true;
        ts_btn_Liste_Supprimer.Enabled = true;
    }

    /// <summary>
    /// Procédure permettant de sélectionner la ligne dont le code de la donnée contenue dans la colonne cachée
    /// est fournie en paramètre
    /// </summary>
    private void f_Select_Code(object p_Code)
    {
        // Any exception while scanning the grid is ignored and leaves the current selection as it
        // was.
        try
        {
            for (var x = 0; x <= _dv_Liste.Count - 1; x++)
            {
                if (gri_Liste[x, _IdxColCodeInterne] == p_Code)
                {
                    gri_Liste.Select(x);
                    return;
                }
            }
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// A l'activation de l'écran, on rafraichit l'écran "parent" afin de ne pas laisser de ligne
    /// sélectionnée dans le cas d'une suppression où l'utilisation d'une liste de saisie contextuelle
    /// </summary>
    private void frmConfigListePlugin_Activated(object sender, EventArgs e)
    {
        if (Owner != null)
        {
            Owner.Refresh();
        }
    }

    /// <summary>
    /// Procédure de traitement de  la fermeture du formulaire
    /// </summary>
    private void frmConfigListePlugin_FormClosing(object sender, FormClosingEventArgs e)
    {
        try
        {
            // A failure while unsubscribing is swallowed so that it cannot block the form from
            // closing.
            _oclaGestion.Message_Court -= f_Gestion_Message_Court;
        }
        catch
        {
        }
    }

    /// <summary>
    /// Procédure permetttant de créer le dataset nécessaire au chargement de la liste
    /// </summary>
    private void Plugin_Creer_Dataset()
    {
        //-------------------
        _ds = _oPlanning.dsPlugin.Clone();
        //-------------------
        DataColumn c = new DataColumn("SUP_DESCRIPTION");
        c.DataType = System.Type.GetType("System.String");
        _ds.Tables[_oPlanning.dsPlugin.PLUGIN.TableName].Columns.Add(c);
        //-------------------
        c = new DataColumn("SUP_LIB_DECLENCHEUR");
        c.DataType = System.Type.GetType("System.String");
        _ds.Tables[_oPlanning.dsPlugin.PLUGIN.TableName].Columns.Add(c);
        //-------------------
        c = new DataColumn("SUP_STATUT");
        // The type must stay Byte, because Grille_FormatterCellules and Action_Supprimer unbox
        // this column with a (byte) cast, and unboxing any other type throws InvalidCastException.
        c.DataType = System.Type.GetType("System.Byte");
        _ds.Tables[_oPlanning.dsPlugin.PLUGIN.TableName].Columns.Add(c);
        //-------------------
        c = new DataColumn("SUP_LIB_STATUT");
        c.DataType = System.Type.GetType("System.String");
        _ds.Tables[_oPlanning.dsPlugin.PLUGIN.TableName].Columns.Add(c);
        //-------------------
        c = new DataColumn("SUP_LIB_RESULTAT");
        c.DataType = System.Type.GetType("System.String");
        _ds.Tables[_oPlanning.dsPlugin.PLUGIN.TableName].Columns.Add(c);
    }

    /// <summary>
    /// Procédure contenant les montages spécifiques de l'affichage de la grille
    /// </summary>
    private void Plugin_Init_Grille()
    {
        var style2 = new DataGridTableStyle();
        // There are eleven column styles, indexes 0 to 10. The loop bound num is inclusive.
        var cols = new VSDataGridTextBoxColumn[11];
        var num = 10;
        for (var i = 0; i <= num; i++)
        {
            cols[i] = new VSDataGridTextBoxColumn(i);
            cols[i].CellFormat += Grille_FormatterCellules;
        }

        gri_Liste.TableStyles.Add(style2);
        style2.GridColumnStyles.AddRange(cols);
        style2.GridLineStyle = DataGridLineStyle.None;
        // The mapping name must equal the name of the table in _ds, or the grid ignores this style
        // and falls back to default columns.
        style2.MappingName = _oPlanning.dsPlugin.PLUGIN.TableName;
        style2.ReadOnly = true;
        style2.RowHeadersVisible = false;
        style2.AllowSorting = true;
        VSDataGridTextBoxColumn w = cols[0];
        w.HeaderText = "#";
        w.MappingName= _oPlanning.dsPlugin.PLUGIN.ORDREColumn.ColumnName;
        w.Width = 35;
        w.ColumnType = eTextBoxColumnType.Integer;

        VSDataGridTextBoxColumn w2 = cols[1];
        w2.HeaderText = "";
        w2.MappingName = _oPlanning.dsPlugin.PLUGIN.GUIDColumn.ColumnName;
        // A width of 0 hides the GUID column but keeps it at index 1, where f_Select_Code reads it
        // through _IdxColCodeInterne.
        w2.Width = 0;
        w2.ColumnType = eTextBoxColumnType.String;
        _IdxColCodeInterne = 1;
        
        VSDataGridTextBoxColumn w3 = cols[2];
        w3.HeaderText = _oLocal.GetText(Asy.Id_Res, "_#0983", "Actif", Array.Empty<string>());
        w3.MappingName=_oPlanning.dsPlugin.PLUGIN.FLAG_ACTIFColumn.ColumnName;
        w3.Width = 35;
        w3.ColumnType=eTextBoxColumnType.Boolean;
        
        VSDataGridTextBoxColumn w4 = cols[3];
        w4.HeaderText = _oLocal.GetText(Asy.Id_Res, "_#1821", "Nom", Array.Empty<string>());
        w4.MappingName = _oPlanning.dsPlugin.PLUGIN.LIB_PLUGINColumn.ColumnName;
        w4.Width = 150;
        w4.ColumnType=eTextBoxColumnType.String;
        
        VSDataGridTextBoxColumn w5 = cols[4];
        w5.HeaderText = _oLocal.GetText(Asy.Id_Res, "_#2037", "Description", Array.Empty<string>());
        w5.MappingName = "SUP_DESCRIPTION";
        w5.ColumnType =eTextBoxColumnType.String;
        w5.Width = 150;
        w5.Autosize = true;

        VSDataGridTextBoxColumn w7 = cols[5];
        w7.HeaderText = _oLocal.GetText(Asy.Id_Res, "_#2082", "Version", Array.Empty<string>());
        w7.MappingName = _oPlanning.dsPlugin.PLUGIN.VERSIONColumn.ColumnName;
        w7.ColumnType = eTextBoxColumnType.String;
        w7.Width = 50;
        
        VSDataGridTextBoxColumn w9 = cols[6];
        w9.HeaderText = _oLocal.GetText(Asy.Id_Res, "_#3669", "Déclenché par", Array.Empty<string>());
        w9.MappingName = "SUP_LIB_DECLENCHEUR";
        w9.Width = 110;
        
        VSDataGridTextBoxColumn w11 = cols[7];
        w11.HeaderText = _oLocal.GetText(Asy.Id_Res, "_#1677", "Statut", Array.Empty<string>());
        w11.MappingName = "SUP_LIB_STATUT";
        w11.Width = 100;
        
        VSDataGridTextBoxColumn w13 = cols[8];
        w13.HeaderText = _oLocal.GetText(Asy.Id_Res, "_#3734", "Dernière exécution", Array.Empty<string>());
        w13.MappingName = _oPlanning.dsPlugin.PLUGIN.DATE_DERNIERE_EXEColumn.ColumnName;
        w13.Width = 110;
        // The date format is built from the current culture's short date and short time patterns,
        // separated by a space.
        w13.Format = DateTimeFormatInfo.CurrentInfo.ShortDatePattern + " " + DateTimeFormatInfo.CurrentInfo.ShortTimePattern;
        w13.ColumnType = eTextBoxColumnType.Date;
        w13.MinDate = claGlobalInfo.DATE_NULLE;
        
        VSDataGridTextBoxColumn w15 = cols[9];
        w15.HeaderText = _oLocal.GetText(Asy.Id_Res, "_#1598", "Résultat", Array.Empty<string>());
        w15.MappingName = "SUP_LIB_RESULTAT";
        w15.Width = 100;
        w15.ColumnType = eTextBoxColumnType.String;
        
        VSDataGridTextBoxColumn w16 = cols[10];
        w16.HeaderText = "";
        w16.MappingName = "SUP_STATUT";
        w16.Width = 0;
        // This index must match the position of the SUP_STATUT style in cols, since
        // Grille_FormatterCellules reads the status through it.
        _IdxColStatut = 10;
        gri_Liste.CalcAutosize();
    }

    /// <summary>
    /// Procédure de configuration du menu et des boutons de l'écran des plugins
    /// </summary>
    private void Plugin_Ajouter_MenusBoutons()
    {
    }

    /// <summary>
    /// Procédure assurant le chargement de la liste des plugins
    /// </summary>
    private void Plugin_Charger_Liste()
    {
        // The data source is detached before a new view is built, so the grid never stays bound to
        // the previous view.
        gri_Liste.DataSource = null;
        //-------------------
        _dv_Liste = new DataView();
        _dv_Liste.Table = _ds.Tables[_TableName];
        // The view is sorted by ORDRE. Action_Modifier and Action_Supprimer index _dv_Liste with
        // the grid's CurrentRowIndex, which works because the grid is bound directly to this view.
        _dv_Liste.Sort = _oPlanning.dsPlugin.PLUGIN.ORDREColumn.ColumnName;
        gri_Liste.DataSource = _dv_Liste;
        gri_Liste.DataMember = "";
        grf_Liste.DataGrid = gri_Liste;
    }

    /// <summary>
    /// Procédure permetttant de filtrer la vue contenant les différents affichages
    /// </summary>
    private void Grille_Filtrer_Liste()
    {
        string strFiltreListe = "";
        var isOK = true;
        Cursor = Cursors.WaitCursor;
        gri_Liste.UnSelectAllRows();
        strFiltreListe = _FiltreListe;
        if (isOK)
        {
            // On a syntax error in the filter bar, all rows are shown and the filter is not
            // applied.
            if (grf_Liste.SyntaxError)
            {
                isOK = false;
                _dv_Liste.RowFilter = "";
            }
            else
            {
                SqlTools.addAnd(ref strFiltreListe, grf_Liste.Filter);
            }
        }

        if (isOK)
        {
            try
            {
                // Turning off case sensitivity on the table makes string comparisons in the row
                // filter ignore case.
                _dv_Liste.Table.CaseSensitive = false;
                _dv_Liste.RowFilter = strFiltreListe;
            }
            catch
            {
                _dv_Liste.RowFilter = "";
                var message = _oLocal.GetText(Asy.Id_Res, "_#0986", "La syntaxe d'une des expressions de filtrage est incorrecte.", Array.Empty<string>());
                var caption = Text;
                MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        Formulaire_Raffraichir_Barre_Status();
        if (_dv_Liste.Count > 0)
        {
            // The first row is selected whenever the filter leaves at least one row.
            gri_Liste.Select(0);
        }

        Cursor = Cursors.Default;
    }

    /// <summary>
    /// Procédure gérant la coloration des lignes
    /// </summary>
    private void Grille_FormatterCellules(object sender, VSFormatCellEventArgs e)
    {
        gri_Liste.SetRowBrushes(e);
        // Any status other than 1 is drawn in gray, including 0 for rows with no matching plugin
        // and the empty status of a row painted while the refresh merges and refills the list.
        if (!(gri_Liste[e.Row, _IdxColStatut] is byte w_Statut) || w_Statut != 1)
        {
            e.ForeBrush = new SolidBrush(Color.Gray);
        }
    }

    /// <summary>
    /// Procédure appelée à la modification du contenu du filtre
    /// </summary>
    public override void FilterChanged()
    {
        // _FormulaireCharge is only set at the end of Formulaire_Configurer, so filter changes
        // made before the view exists are ignored.
        if (_FormulaireCharge)
        {
            Grille_Filtrer_Liste();
        }
    }

    /// <summary>
    /// Procédure assurant l'appel de la fonction de modification d'un plugin
    /// </summary>
    public override void Grille_DoubleClick(object sender, VSCellPositionEventArgs e)
    {
        Action_Modifier(p_Dupliquer: false);
    }

    /// <summary>
    /// Procédure de gestion de la fonction de modification du plugin
    /// </summary>
    /// <param name="p_Dupliquer">Non utilisé pour les plugins</param>
    protected override void Action_Modifier(bool p_Dupliquer)
    {
        var oFrm = new frmDetailPlugin(this._oBag, _oPlanning, this);
        if (gri_Liste.CurrentRowIndex == -1)
        {
            return;
        }

        if (_oPlanning.ModeSaisie == eModeSaisie.Consultation)
        {
            return;
        }

        var strInternalID = (string)_dv_Liste[gri_Liste.CurrentRowIndex].Row[_ColumnName_Code];
        if (_oPlanning.ModeSaisie == eModeSaisie.Consultation)
        {
            oFrm.Formulaire_Configurer(eModeSaisie.Consultation, -1, strInternalID);
        }
        else
        {
            oFrm.Formulaire_Configurer(eModeSaisie.Modification, -1, strInternalID);
        }

        if (oFrm.ShowDialog(this) == DialogResult.OK)
        {
            Formulaire_Raffraichir_Liste();
            _SaisieEnregistree = true;
        }

        oFrm.Dispose();
        oFrm = null;
    }

    /// <summary>
    /// Procédure de gestion de la suppression d'un plugin sélectionné
    /// </summary>
    protected override void Action_Supprimer()
    {
        string strMsg, strCaption;
        if (gri_Liste.CurrentRowIndex == -1)
        {
            return;
        }

        if (_oPlanning.ModeSaisie == eModeSaisie.Consultation)
        {
            return;
        }

        claAppGestionPlugin oPlugin;
        var oRow = _dv_Liste[gri_Liste.CurrentRowIndex];
        var strInternalID = (string)oRow.Row[_ColumnName_Code];

        // A plugin whose status is 1 cannot be removed. The user is told why and nothing changes.
        if ((byte)oRow.Row["SUP_STATUT"] == 1)
        {
            //Vous ne pouvez pas supprimer un plugin s'il est chargé.
            strMsg = _oLocal.GetText(Asy.Id_Res, "_#3719", 
                "Vous ne pouvez pas supprimer un plugin s'il est chargé.", 
                Array.Empty<string>());
            strCaption = Text;
            MessageBox.Show(this, strMsg, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return;
        }
        oPlugin = _oPlanning.Collection_Plugins.FindByGUID(strInternalID);
        if (oPlugin == null)
        {
            return;
        }

        //Etes-vous sûr de vouloir supprimer le plugin '%1' ?
        strMsg = _oLocal.GetText(Asy.Id_Res, "_#3721", 
            "Etes-vous sûr de vouloir supprimer le plugin '%1' ?", 
            new string[] { (string)oRow.Row[_oPlanning.dsPlugin.PLUGIN.LIB_PLUGINColumn.ColumnName] }) 
            + Environment.NewLine + Environment.NewLine;

        // The file-removal hint is added only when the plugin's file exists. The file itself is
        // not deleted here.
        if (_oPlanning.Plugins.Fichier_Existe(ref oPlugin))
        {
            //Veuillez aussi retirer le fichier '%1' du répertoire '%2'.
            strMsg += _oLocal.GetText(Asy.Id_Res, "_#3720", 
                "Veuillez aussi retirer le fichier '%1' du répertoire '%2'.", 
                new string[] { oPlugin.Nom_Fichier, _oPlanning.Plugins.RepertoireDLL }) 
                + Environment.NewLine + Environment.NewLine;
        }

        //Suppression d'un plugin
        strCaption = _oLocal.GetText(Asy.Id_Res, "_#3722", "Suppression d'un plugin", Array.Empty<string>());
        if (MessageBox.Show(this, strMsg, Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
        {
            return;
        }

        // The list is rebuilt afterwards, so the removed plugin disappears and the buttons are
        // enabled again for the new row count.
        oPlugin.Supprimer();
        Formulaire_Raffraichir_Liste();
    }

    /// <summary>
    /// Procédur de gestion des messages à afficher à l'écran
    /// </summary>
    private void f_Gestion_Message_Court(string p_strMessage, string p_strTitre, MessageBoxButtons p_Boutons, MessageBoxIcon p_Icon, AppGestionArg p_Args)
    {
        // While this form is hidden, messages are owned by the first open form of the application
        // instead.
        if (Visible)
        {
            p_Args.Retour = MessageBox.Show(this, p_strMessage, "DirectPlanning : " + p_strTitre, p_Boutons, p_Icon);
        }
        else
        {
            p_Args.Retour = MessageBox.Show(Application.OpenForms[0], p_strMessage, "DirectPlanning : " + p_strTitre, p_Boutons, p_Icon);
        }
    }

    /// <summary>
    /// Procédure assurant l'adaptation des caractéristiques fonctionnelles en fonction du 
    /// nouveau dimensionnement de l'écran
    /// A noter qu'en fonction du paramétrage de chaque affichage, il peut être 
    /// nécessaire de placer cet evenement dans le code du formulaire hérité
    /// </summary>
    private void frmListePlugin_Resize(object sender, EventArgs e)
    {
        // Keeps the close button 25 pixels in from the right edge of the form after each resize.
        btn_Fermer.Left = base.Width - btn_Fermer.Width - 25;
    }
}
