/*
 * Shows as a tree where a day type or a week type is used, and lets the user open each use for
 * viewing or editing. The caller builds the form and then calls Formulaire_Configurer, which reads
 * the record read-only for the header texts and then fills the tree through TreeView_Charger. The
 * f_RechercheNoeud functions reuse an existing calendar or year node before adding a new one. Each
 * node carries an stTag: its blnFeuille flag drives the Modify button and double-click, and its
 * blnType flag decides whether the week type editor or the calendar form opens, in the mode given
 * at configuration.
 */
using DirectPlanning.AppLayer;
using DirectPlanning.WinLayer.My;
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DirectPlanning.WinLayer
{
public partial class frmCasEmploiCalendrier
{

    /// <summary>
    /// Per-node data stored in TreeNode.Tag; every node this form adds gets one, and the search and
    /// action methods cast Tag back to this struct.
    /// </summary>
    private struct stTag
    {

        /// <summary>
        /// Week type code for week-type leaves, calendar code for calendar and year nodes, and "-1"
        /// for the week-type group root.
        /// </summary>
        public string strCode;

        /// <summary>
        /// Year of a year node; the calendar form opens at January 1 of this year.
        /// </summary>
        public int intAnnee;

        /// <summary>
        /// Month and day, here and in shtJour, are parsed from a calendar week type code and are
        /// set only by the string overload of f_RechercheNoeudAnnee.
        /// </summary>
        public short shtMois;

        public short shtJour;

        /// <summary>
        /// True for week-type leaves, which open the week type editor; false for year leaves, which
        /// open the calendar form.
        /// </summary>
        public bool blnType;

        /// <summary>
        /// True only for nodes that can be opened; AfterSelect uses it to enable Modify, and
        /// DoubleClick uses it to allow opening.
        /// </summary>
        public bool blnFeuille;
    }

    private claBag _oBag;

    private ClaAppPlanning _oPlanning;

    private eTypeEmploi _TypeEmploi;

    private string _strCodeEmploi;

    /// <summary>
    /// Consultation opens the child forms read-only; any other value opens them in Modification
    /// mode.
    /// </summary>
    private eModeSaisie _ModeSaisie;

    /// <summary>
    /// The tree and header label are only cleared here; nothing is loaded until
    /// Formulaire_Configurer is called.
    /// </summary>
    public frmCasEmploiCalendrier(claBag p_oBag, ClaAppPlanning p_oPlanning)
    {
        _oBag = p_oBag;
        _oPlanning = p_oPlanning;
        InitializeComponent();
        Formulaire_Initialiser();
    }

    /// <summary>
    /// Must be called after construction and before showing. It localises the texts for the mode,
    /// then loads the header and the tree; the type and code are stored only after loading.
    /// </summary>
    public void Formulaire_Configurer(eModeSaisie p_Mode, eTypeEmploi p_Type, string p_Code)
    {
        _ModeSaisie = p_Mode;
        Formulaire_Localiser();
        Formulaire_Agencer();
        Formulaire_Charger(p_Type, p_Code);
        _TypeEmploi = p_Type;
        _strCodeEmploi = p_Code;
    }

    private void Formulaire_Initialiser()
    {
        lbl_Commentaire.Text = string.Empty;
        ts_btn_Modifier.Enabled = false;
        TreeView_Initialiser();
    }

    private void Formulaire_Localiser()
    {
        // In Consultation mode the Modify button reads Consulter, so its label matches how the
        // opened form behaves.
        if (_ModeSaisie == eModeSaisie.Consultation)
        {
            ts_btn_Modifier.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1474", "Consulter");
        }
        else
        {
            ts_btn_Modifier.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1401", "Modifier");
        }
        btn_Terminer.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1058", "Terminer");
    }

    private void Formulaire_Agencer()
    {
    }

    private void Formulaire_Charger(eTypeEmploi p_Type, string p_Code)
    {
        // The record is loaded read-only only to take its description for the label and window
        // title, and is unloaded right after.
        switch (p_Type)
        {
            case eTypeEmploi.Jour_Type:
                {
                    var oGestionJour = new claAppGestionJour(_oBag, _oPlanning);
                    oGestionJour.Lecture_Seule = true;
                    // When the code is not found, an error box is shown, Annuler and Decharger are
                    // called and Close is requested.
                    if (oGestionJour.Charger(p_Code))
                    {
                        lbl_Commentaire.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1487", "Ce jour type est utilisé :");
                        Text = _oBag.Local.GetText(Asy.Id_Res, "_#1488", "Cas d'emploi du jour type « %1 »", oGestionJour.Enregistrement.LIB_JOUR_TYPE);
                    }
                    else
                    {
                        MessageBox.Show(this, _oBag.Local.GetText(Asy.Id_Res, "_#1489", "Le jour type n'existe pas."), _oBag.Local.GetText(Asy.Id_Res, "_#1490", "Erreur de chargement"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        oGestionJour.Annuler();
                        oGestionJour.Decharger();
                        Close();
                    }
                    oGestionJour.Decharger();
                    break;
                }
            case eTypeEmploi.Semaine_Type:
                {
                    var oGestionSemaine = new claAppGestionSemaine(_oBag, _oPlanning);
                    oGestionSemaine.Lecture_Seule = true;
                    if (oGestionSemaine.Charger(p_Code))
                    {
                        lbl_Commentaire.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1491", "Cette semaine type est utilisée :");
                        Text = _oBag.Local.GetText(Asy.Id_Res, "_#1492", "Cas d'emploi de la semaine type « %1 »", oGestionSemaine.Enregistrement.LIB_SEMAINE_TYPE);
                    }
                    else
                    {
                        MessageBox.Show(this, _oBag.Local.GetText(Asy.Id_Res, "_#1493", "La semaine type n'existe pas."), _oBag.Local.GetText(Asy.Id_Res, "_#1490", "Erreur de chargement"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        oGestionSemaine.Annuler();
                        oGestionSemaine.Decharger();
                        Close();
                    }
                    oGestionSemaine.Decharger();
                    break;
                }
        }
        TreeView_Charger(p_Type, p_Code);
    }

    /// <summary>
    /// Key value 27 is Escape; KeyPreview lets this fire whichever control has focus.
    /// </summary>
    private void frmCasEmploiCalendrier_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyValue == 27)
        {
            Close();
        }
    }

    private void TreeView_Initialiser()
    {
        trv_Emploi.Nodes.Clear();
    }

    private void TreeView_Charger(eTypeEmploi p_Type, string p_Code)
    {
        switch (p_Type)
        {
            case eTypeEmploi.Jour_Type:
                TreeView_Charger_JourType(p_Code);
                break;
            case eTypeEmploi.Semaine_Type:
                TreeView_Charger_SemaineType(p_Code);
                break;
        }
    }

    /// <summary>
    /// Builds the tree for a day type from the week types that contain it. A fixed root keyed "-1"
    /// groups plain week types, while calendar-specific week types go under a calendar node and a
    /// year node decoded from their code.
    /// </summary>
    private void TreeView_Charger_JourType(string p_Code)
    {
        var oGestionJour = new claAppGestionJour(_oBag, _oPlanning);
        var stuTag = new stTag();
        oGestionJour.Lecture_Seule = true;
        oGestionJour.Charger(p_Code);
        dsCalendrier.SEMAINE_TYPERow[] lstSemaineTypes = oGestionJour.getListeSemaineEmploi();
        TreeNode ndSemaine;
        ndSemaine = trv_Emploi.Nodes.Add("-1", _oBag.Local.GetText(Asy.Id_Res, "_#1494", "Dans la semaine type :"));
        stuTag.strCode = "-1";
        stuTag.blnFeuille = false;
        ndSemaine.Tag = stuTag;
        ndSemaine.Expand();
        foreach (dsCalendrier.SEMAINE_TYPERow stType in lstSemaineTypes)
        {
            // Category 1 adds a leaf straight under the root. Category 2 is a calendar week type
            // whose code has the shape CA plus digits, a four-digit year, a two-digit month and
            // day, then -ST. Other values are skipped.
            switch (stType.CATEGORIE_SEMAINE_TYPE)
            {
                case 1:
                    {
                        var stuNoeud = ndSemaine.Nodes.Add(stType.COD_SEMAINE_TYPE, stType.LIB_SEMAINE_TYPE);
                        // A fresh tag for each node; the struct is boxed into Tag as a copy, so
                        // later changes to the variable do not reach earlier nodes.
                        stuTag = new stTag();
                        stuTag.blnType = true;
                        stuTag.strCode = stType.COD_SEMAINE_TYPE;
                        stuTag.blnFeuille = true;
                        stuNoeud.Tag = stuTag;
                        break;
                    }

                case 2:
                    {
                        // Recherche du noeud du calendrier
                        var stuNoeud = f_RechercheNoeudCalendrier(stType.COD_SEMAINE_TYPE);
                        // Recherche de l'année
                        if (stuNoeud == null || f_RechercheNoeudAnnee(stuNoeud, stType.COD_SEMAINE_TYPE) == null)
                        {
                            return;
                        }

                        break;
                    }
            }
        }
        oGestionJour.Decharger();
    }

    /// <summary>
    /// Builds the tree for a week type from two lists: the calendar years that use it and the
    /// calendar weeks with an active weekly week type. Both lists go through the same search
    /// methods, so a calendar and year named in both give a single node.
    /// </summary>
    private void TreeView_Charger_SemaineType(string p_Code)
    {
        var oGestionSemaine = new claAppGestionSemaine(_oBag, _oPlanning);
        oGestionSemaine.Lecture_Seule = true;
        oGestionSemaine.Charger(p_Code);
        TreeNode ndCalendrier;
        foreach (dsCalendrier.CALENDRIER_ANNEERow varROw in oGestionSemaine.getListeCalendrierAnneeEmploi())
        {
            // Recherche du noeud du calendrier
            ndCalendrier = f_RechercheNoeudCalendrierSemaine(varROw.COD_CALENDRIER);
            // Recherche du noeud de l'année
            if (ndCalendrier == null || f_RechercheNoeudAnnee(ndCalendrier, (int)varROw.ANNEE) == null)
            {
                return;
            }
        }

        foreach (dsCalendrier.CALENDRIER_SEMAINERow varRow in oGestionSemaine.getListeCalendrierEmploi())
        {
            // Only weeks with the active flag count. Their year is taken from the week start date,
            // so a week that starts in late December is filed under that year.
            if (varRow.FLAG_SEMAINE_TYPE_HEBDO_ACTIVE)
            {

                // Recherche du noeud du calendrier
                ndCalendrier = f_RechercheNoeudCalendrierSemaine(varRow.COD_CALENDRIER);
                // Recherche du noeud de l'année
                if (ndCalendrier == null || f_RechercheNoeudAnnee(ndCalendrier, varRow.DATE_DEBUT_SEMAINE.Year) == null)
                {
                    return;
                }
            }
        }

        oGestionSemaine.Decharger();
    }

    /// <summary>
    /// A node without a Tag leaves the button as it was; otherwise only leaf nodes enable Modify.
    /// </summary>
    private void trv_Emploi_AfterSelect(object sender, TreeViewEventArgs e)
    {
        if (e.Node.Tag == null)
            return;
        if (((stTag)e.Node.Tag).blnFeuille)
        {
            ts_btn_Modifier.Enabled = true;
        }
        else
        {
            ts_btn_Modifier.Enabled = false;
        }
    }

    /// <summary>
    /// Group nodes ignore double-click; leaves open the week type or the calendar year, depending
    /// on blnType.
    /// </summary>
    private void trv_Emploi_DoubleClick(object sender, EventArgs e)
    {
        if (trv_Emploi.SelectedNode == null)
            return;
        if (trv_Emploi.SelectedNode.Tag == null)
            return;

        var stuTag = (stTag)trv_Emploi.SelectedNode.Tag;
        if (stuTag.blnFeuille)
        {
            if (stuTag.blnType)
            {
                TreeNode itmTreeViewNodeA;
                itmTreeViewNodeA = trv_Emploi.SelectedNode;
                // The node is passed by ref and selected again afterwards, so the selection stays
                // on it after the dialog closes.
                f_Action_Affiche_Semaine_Type(stuTag.strCode, ref itmTreeViewNodeA);
                trv_Emploi.SelectedNode = itmTreeViewNodeA;
            }

            else
            {
                TreeNode itmTreeViewNodeB;
                itmTreeViewNodeB = trv_Emploi.SelectedNode;
                f_Action_Affiche_Calendrier(stuTag, ref itmTreeViewNodeB);
                trv_Emploi.SelectedNode = itmTreeViewNodeB;
            }

        }
    }

    /// <summary>
    /// SelectedNode is passed as is; the button is enabled only after AfterSelect has seen a leaf,
    /// which keeps group nodes out of f_Action_Modifier.
    /// </summary>
    private void ts_btn_Modifier_Click(object sender, EventArgs e)
    {
        TreeNode itmTreeViewNode;
        itmTreeViewNode = trv_Emploi.SelectedNode;
        f_Action_Modifier(ref itmTreeViewNode);
        trv_Emploi.SelectedNode = itmTreeViewNode;
    }

    private void btn_Terminer_Click(object sender, EventArgs e)
    {
        Close();
    }

    /// <summary>
    /// Finds or adds the top-level node for the calendar encoded in a week type code, taken from
    /// group 1 of the pattern. A node is found or added only if the code matches and the calendar
    /// loads; otherwise null is returned. Existing nodes are compared ignoring case, kana type and
    /// width, and the last match wins. The "-1" root never matches, because group 1 always begins
    /// with CA.
    /// </summary>
    private TreeNode f_RechercheNoeudCalendrier(string p_Code)
    {
        var oRegExp = new Regex("^(CA[0-9]*)\\-([0-9]{4})\\-([0-9]{2})\\-([0-9]{2})\\-ST$");
        var oGestionCal = new claAppGestionCalendrier(_oBag, _oPlanning);
        TreeNode ndCalendrier = null;
        if (oRegExp.Match(p_Code).Success && oGestionCal.Charger(oRegExp.Match(p_Code).Groups[1].Value))
        {
            foreach (TreeNode ndNoeud in trv_Emploi.Nodes)
            {
                var stTag = (stTag)ndNoeud.Tag;
                if (CultureInfo.CurrentCulture.CompareInfo.Compare(stTag.strCode ?? "", oRegExp.Match( p_Code).Groups[1].Value ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0)
                {
                    ndCalendrier = ndNoeud;
                }
            }
            if (ndCalendrier == null)
            {
                ndCalendrier = trv_Emploi.Nodes.Add(_oBag.Local.GetText(Asy.Id_Res, "_#1495", "Dans le calendrier de « %1 » :", oGestionCal.Libelle));
                var stuTag = new stTag();
                stuTag.strCode = oRegExp.Match(p_Code).Groups[1].Value;
                stuTag.blnFeuille = false;
                ndCalendrier.Tag = stuTag;
                ndCalendrier.Expand();
            }
        }
        return ndCalendrier;
    }

    /// <summary>
    /// Works like f_RechercheNoeudCalendrier but takes a calendar code directly. A calendar whose
    /// CodeCalendrier is BaseCalendar, in any case, is labelled with the condensed time scale text
    /// instead of its Libelle.
    /// </summary>
    private TreeNode f_RechercheNoeudCalendrierSemaine(string p_Code)
    {
        var oGestionCal = new claAppGestionCalendrier(_oBag, _oPlanning);
        TreeNode ndCalendrier = null;
        if (oGestionCal.Charger(p_Code))
        {
            foreach (TreeNode ndNoeud in trv_Emploi.Nodes)
            {
                var stTag = (stTag)ndNoeud.Tag;
                if (CultureInfo.CurrentCulture.CompareInfo.Compare(stTag.strCode ?? "", p_Code ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0)
                {
                    ndCalendrier = ndNoeud;
                }
            }
            if (ndCalendrier == null)
            {
                if (CultureInfo.CurrentCulture.CompareInfo.Compare(oGestionCal.CodeCalendrier ?? "", "BaseCalendar", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0)
                {
                    ndCalendrier = trv_Emploi.Nodes.Add(_oBag.Local.GetText(Asy.Id_Res, "_#1495", "Dans le calendrier de « %1 » :", _oBag.Local.GetText(Asy.Id_Res, "_#1486", "Echelle des temps condensée")));
                }
                else
                {
                    ndCalendrier = trv_Emploi.Nodes.Add(_oBag.Local.GetText(Asy.Id_Res, "_#1495", "Dans le calendrier de « %1 » :", oGestionCal.Libelle));
                }
                var stuTag = new stTag();
                stuTag.strCode = p_Code;
                stuTag.blnFeuille = false;
                ndCalendrier.Tag = stuTag;
                ndCalendrier.Expand();
            }
        }
        return ndCalendrier;
    }

    /// <summary>
    /// Finds or adds the year leaf under a calendar node for a calendar week type code, matching
    /// both the calendar code and the year. Groups 2 to 4 are parsed into year, month and day.
    /// Every year node shares the key _#1496, so lookup goes by tag rather than by key. Returns
    /// null when the code does not match the pattern.
    /// </summary>
    private TreeNode f_RechercheNoeudAnnee(TreeNode p_NoeudCalendrier, string p_Code)
    {
        var oRegExp = new Regex("^(CA[0-9]*)\\-([0-9]{4})\\-([0-9]{2})\\-([0-9]{2})\\-ST$");
        TreeNode ndAnnee = null;
        if (oRegExp.Match( p_Code).Success)
        {
            foreach (TreeNode ndNoeud in p_NoeudCalendrier.Nodes)
            {
                var stTag = (stTag)ndNoeud.Tag;
                if (CultureInfo.CurrentCulture.CompareInfo.Compare(stTag.strCode ?? "", oRegExp.Match(p_Code).Groups[1].Value ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0 & stTag.intAnnee == int.Parse(oRegExp.Match(p_Code).Groups[2].Value))
                {
                    ndAnnee = ndNoeud;
                }
            }
            if (ndAnnee == null)
            {
                ndAnnee = p_NoeudCalendrier.Nodes.Add("_#1496", _oBag.Local.GetText(Asy.Id_Res, "_#1496", "Pour l'année %1", oRegExp.Match(p_Code).Groups[2].Value));
                var stTag = new stTag();
                stTag.blnType = false;
                stTag.strCode = oRegExp.Match(p_Code).Groups[1].Value;
                stTag.intAnnee = int.Parse(oRegExp.Match(p_Code).Groups[2].Value);
                stTag.shtMois = short.Parse(oRegExp.Match(p_Code).Groups[3].Value);
                stTag.shtJour = short.Parse(oRegExp.Match(p_Code).Groups[4].Value);
                stTag.blnFeuille = true;
                ndAnnee.Tag = stTag;
            }
        }
        return ndAnnee;
    }

    /// <summary>
    /// Year-only variant: children are matched on intAnnee alone. A new leaf takes the calendar
    /// code from its parent's tag and leaves month and day at zero.
    /// </summary>
    private TreeNode f_RechercheNoeudAnnee(TreeNode p_NoeudCalendrier, int p_Annee)
    {
        TreeNode ndAnnee = null;
        foreach (TreeNode ndNoeud in p_NoeudCalendrier.Nodes)
        {
            var stTag = (stTag)ndNoeud.Tag;
            if (stTag.intAnnee == p_Annee)
            {
                ndAnnee = ndNoeud;
            }
        }
        if (ndAnnee == null)
        {
            ndAnnee = p_NoeudCalendrier.Nodes.Add("_#1496",
                _oBag.Local.GetText(Asy.Id_Res, "_#1496", "Pour l'année %1", p_Annee.ToString()));
            var stuTag = new stTag();
            stuTag.strCode = ((stTag)p_NoeudCalendrier.Tag).strCode;
            stuTag.intAnnee = p_Annee;
            stuTag.blnFeuille = true;
            ndAnnee.Tag = stuTag;
        }
        return ndAnnee;
    }
    /// <summary>
    /// Opens whatever the node refers to without checking blnFeuille; the Modify button is the only
    /// caller and is enabled just for leaves.
    /// </summary>
    private void f_Action_Modifier(ref TreeNode p_Node)
    {
        if (p_Node.Tag is not null)
        {
            stTag stuTag;
            stuTag = (stTag)p_Node.Tag;
            if (stuTag.blnType)
                f_Action_Affiche_Semaine_Type(stuTag.strCode, ref p_Node);
            else
                f_Action_Affiche_Calendrier(stuTag, ref p_Node);
        }
    }


    /// <summary>
    /// Opens the week type form modally in Consultation or Modification mode; the wait cursor
    /// covers only the configuration step. After OK, the node text takes the saved description when
    /// it differs; the comparison ignores case, so a change of case alone is not shown.
    /// </summary>
    private void f_Action_Affiche_Semaine_Type(string p_strCode, ref TreeNode p_Node)
    {
        var oSemaine = new frmDetailSemaineTypeV2(_oBag, _oPlanning, null);
        Cursor = Cursors.WaitCursor;
        if (_ModeSaisie == eModeSaisie.Consultation)
        {
            oSemaine.Formulaire_Configurer(eModeSaisie.Consultation, p_strCode);
        }
        else
        {
            oSemaine.Formulaire_Configurer(eModeSaisie.Modification, p_strCode);
        }

        Cursor = Cursors.Default;
        if (oSemaine.ShowDialog(this) == DialogResult.OK)
        {
            if (CultureInfo.CurrentCulture.CompareInfo.Compare(oSemaine.ClasseGestion.Enregistrement.LIB_SEMAINE_TYPE ?? "", p_Node.Text ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
            {
                p_Node.Text = oSemaine.ClasseGestion.Enregistrement.LIB_SEMAINE_TYPE;
            }
        }
    }

    /// <summary>
    /// Opens the single calendar form at January 1 of the tag's year. Whatever the dialog result,
    /// its list of modified dates is then passed to Actualise_Tache_Changement_Calendrier before
    /// the form is released.
    /// </summary>
    private void f_Action_Affiche_Calendrier(stTag p_Tag, ref TreeNode p_Node)
    {
        var oCalendrier = new frmCalendrierUnique(_oBag, _oPlanning);
        Cursor = Cursors.WaitCursor;

        if (_ModeSaisie == eModeSaisie.Consultation)
        {
            oCalendrier.Formulaire_Configurer(eModeSaisie.Consultation, p_Tag.strCode, new DateTime(p_Tag.intAnnee, 1, 1));
        }

        else
        {
            oCalendrier.Formulaire_Configurer(eModeSaisie.Modification, p_Tag.strCode, new DateTime(p_Tag.intAnnee, 1, 1));
        }

        Cursor = Cursors.Default;
        oCalendrier.ShowDialog(this);
        _oPlanning.Actualise_Tache_Changement_Calendrier(oCalendrier.GetListeDateModifiees);

        oCalendrier.dispose();
        oCalendrier = null;
    }

    /// <summary>
    /// Shows the planning's calendar dataset in a table viewer; any exception is discarded, so the
    /// form stays open.
    /// </summary>
    private void f_Affiche_Donnees()
    {
        try
        {
            var oAffiche = new CalreVo.Kernel.frmTableViewer();
            oAffiche.Ajouter_Dataset(_oPlanning.dsCalendrier, "");
            oAffiche.Formulaire_Configurer();
            oAffiche.ShowDialog(this);
            oAffiche.Dispose();
        }

        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Ctrl+Alt+F12 opens the data viewer, but only when the bag is set and its IdentifiantFct
    /// equals 2.
    /// </summary>
    private void Form_KeyUp(object sender, KeyEventArgs e)
    {
        if (e.Control && e.Alt && e.KeyCode == Keys.F12)
        {
            if (_oBag is not null && _oBag.IdentifiantFct == 2)
            {
                f_Affiche_Donnees();
            }
        }
    }

}
}
