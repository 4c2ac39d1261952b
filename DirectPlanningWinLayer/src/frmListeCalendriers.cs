using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using static System.Math;
using System.Windows.Forms;
using DirectPlanning.AppLayer;
using CalreVo.Kernel;
using CalreVo.Tools;

namespace DirectPlanning.WinLayer;

/// <summary>
/// Gestion de la liste des calendriers
/// </summary>
public partial class frmListeCalendriers : frmAdvListeRoot
{
    /// <summary>
    /// Constructeur de la classe, positionne les etats des boutons de formulaires
    /// </summary>
    /// <param name="p_oBag">variable de travail inter formulaire</param>
    /// <param name="p_oPlanning">Variable contenant les donnees xml d'un planning</param>
    public frmListeCalendriers(claBag p_oBag, ClaAppPlanning p_oPlanning)
        : base(p_oBag, p_oPlanning)
    {
        // Cet appel est requis par le concepteur Windows Form.
        InitializeComponent();

        // Initialisations
        _blnAfficheBoutonOrdre = false;
        _blnGestionInactif = false;
        _blnModeConsultation = true;
        _blnSuppression = false;
        _blnAfficheBoutonSupprimer = false;
        _blnChangementOrdre = false;
        _blnModeSelection = true;
        _blnActualisePlanning = false;
        _blnActionEnCours = false;
        _oAnneCourante = (short)DateTime.Now.Year;
        txt_Annee.Text = _oAnneCourante.ToString();

        // Declaration des variables de travail
        _oBag = p_oBag;                           // Variable de travail inter formulaire
        _strMapping = "Liste_Calendrier";         // Nom de la table  a atteindre dans _dsSource

        // Dataset local
        _dsCalendrierTemp = new DataSet("Calendrier");
        // The table must exist under _strMapping before f_Initialise_DataTable adds columns to it
        // by that name.
        _dsCalendrierTemp.Tables.Add(_strMapping);
        f_Initialise_DataTable();

        _ColumnIdx_Couleur = -1;                           // Position dans la grille de la colonne des couleurs
        _IdxColonneCode = 0;                              // Colonne dont la valeur est retournee par Grille_Get_Code_Courant()
        _NomColonneCode = p_oPlanning.dsCalendrier.CALENDRIER_ANNEE.COD_CALENDRIERColumn.ColumnName;              // Nom de la colonne des codes dans la source. Utilise pour imposer le code 

        // de la colonne active en mode d'insertion
        _strFiltre = string.Empty;                         // Filtre passé en mode consultation
        _strNomColonneFiltre = string.Empty;               // Nom de la colonne utilisé pour filtrer. Utilise pour 
        _strTri = "ORDRE";                              // Champ de tri
        // The grid is bound to this local dataset, which holds only the rows built by
        // f_Remplir_Datatable.
        _dsSource = _dsCalendrierTemp;
        ts_bar_Calendriers.BackColor = Color.FromArgb(214, 228, 244);


        // Initialisation du formulaire
        Formulaire_Initialiser();

        // Liste des dates modifiées.
        _lstListeDatesCalendrierModifies = new Dictionary<string, List<DateTime>>();
        // These collections start empty and are filled only by Action_Modifier.
        _lstSemainesModifiees = new List<string>();
        _lstCalendriersModifies = new List<string>();
    }

    /// <summary>
    /// Propriété qui renvoi si oui ou non il faut réactualiser le planning après la fermeture de la fenêtre
    /// </summary>
    /// <value></value>
    /// <returns></returns>
    /// <remarks></remarks>
    public bool Actualise_Planning => _blnActualisePlanning;

    /// <summary>
    /// Returns the form's own list, so a caller sees every change gathered so far.
    /// </summary>
    public List<string> GetListeCalendrierModifies => _lstCalendriersModifies;

    public Dictionary<string, List<DateTime>> GetListeDateModifiees => _lstListeDatesCalendrierModifies;

    public List<string> GetListeSemaineModifiees => _lstSemainesModifiees;

    /// <summary>Localise les différents libellés du formulaire
    /// </summary>
    protected override void Formulaire_Localiser()
    {
        base.Formulaire_Localiser();
        if (_oPlanning.Type_Planning == eTypePlanning.eOrdonnancement)
            ts_btn_Calendrier.Text = _oBag.Local.GetText(Asy.Id_Res, "_#0078", "Calendrier %1", _oBag.Local.GetText(Asy.Id_Res, "_#1327", "Machine")).ToUpperFirstLetter();
        else
            ts_btn_Calendrier.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3241", "Calendrier '%1'", (string)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.eParametrageDesLibelles, eCleSysRegistre_Ressource.eResource));
        // The context menu entry for editing uses the same text and image as the calendar button.
        ts_pop_Liste_Modifier.Text = ts_btn_Calendrier.Text;
        ts_pop_Liste_Modifier.Image = My.Resources.Images.cal_calendrier16;
        ts_pop_Recherche_Taches.Visible = false;
        ts_pop_sep_taches.Visible = false;

        ts_btn_CalendrierEchelle.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3129", "Calendrier de l'échelle des temps condensée.");
        Text = _oBag.Local.GetText(Asy.Id_Res, "_#3130", "Liste des calendriers");
        btn_Fermer.Text = _oBag.Local.GetText(Asy.Id_Res, "_#0684", "Fermer");
        lbl_Annee.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1473", "Année :");

    }

    /// <summary>Configure le formulaire
    /// </summary>
    /// <param name="p_Mode">Mode de saisie</param>
    /// <returns>Booleen False si la cle n'a pas été trouvée</returns>
    public bool Formulaire_Configurer(eModeSaisie p_Mode, DateTime p_dteVisu = default)
    {
        if (base.Formulaire_Configurer(p_Mode) == false)
        {
            return false;
        }

        btn_Selectionner.Visible = false;

        // Applied again after the base configuration, so the menu entry matches the calendar
        // button text.
        ts_pop_Liste_Modifier.Text = ts_btn_Calendrier.Text;
        ts_pop_Liste_Modifier.Image = My.Resources.Images.cal_calendrier16;

        // An omitted date arrives as DateTime.MinValue, so the year then comes from the register's
        // current date and replaces the clock year set by the constructor.
        if (p_dteVisu == DateTime.MinValue)
            p_dteVisu = _oPlanning.SysRegistre.GetDateNow();

        _oAnneCourante = (short)p_dteVisu.Year;
        txt_Annee.Text = _oAnneCourante.ToString();
        // Tout s'est bien passé
        f_Remplir_Datatable();
        return true;
    }

    /// <summary>
    /// Recuperer la liste des champs a afficher dans le tableau après les avoir récupérés sur le xml. 
    /// </summary>
    /// <returns>Booleen True si tout est OK, False si  erreur ecrite dans la barre de status</returns>
    protected override bool Formulaire_Generer_ListeChamp()
    {
        //Liste des colonnes obligatoires.
        bool blnRetour;

        blnRetour = base.Formulaire_Generer_ListeChamp();
        if (blnRetour == true)
        {
            // Configuration des options d'affichage de certaines colonnes.
            // Dans base générale, l'option NOMAUTOAFFIDENTIF modifie directement le dataset. Il faut éviter cela dans le cas ou les colonnes font parti 
            // du dataset initial pouvant donc modifier ces titres à chaque fois.
            var withBlock = _tabListeColonnes.Find("COD_RESSOURCE");
            var withBlock1 = _tabListeColonnes.Find("LIB_RESSOURCE");
            var withBlock2 = _tabListeColonnes.Find("LIB_SECTION");
            var withBlock3 = _tabListeColonnes.Find("LIB_SEMAINE");
            // In service mode the three titles come from the register's label settings; the week
            // column title is always the localized text.
            if (_oPlanning.Mode_Service)
            {
                withBlock.strTitre = (string)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.eParametrageDesLibelles, eCleSysRegistre_Ressource.eUniteCode);
                withBlock1.strTitre = (string)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.eParametrageDesLibelles, eCleSysRegistre_Ressource.eUnite);
                withBlock2.strTitre = (string)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.eParametrageDesLibelles, eCleSysRegistre_Ressource.eUnit);
            }
            else
            {
                withBlock.strTitre = _oBag.Local.GetText(Asy.Id_Res, "_#1741", "Code machine");
                withBlock1.strTitre = _oBag.Local.GetText(Asy.Id_Res, "_#1742", "Libellé machine");
                withBlock2.strTitre = _oBag.Local.GetText(Asy.Id_Res, "_#0502", "Libellé section");
            }
            withBlock.intWidth = 90;
            withBlock.blnModifiable = false;
            withBlock.blnAutoSize = false;
            _IdxColonneCode = 0;
            _tabListeColonnes.Set_Ordre_Colonne(withBlock, 0);
            withBlock.blnVisible = true;

            withBlock1.intWidth = 150;
            withBlock1.blnModifiable = false;
            withBlock1.blnAutoSize = true;
            _tabListeColonnes.Set_Ordre_Colonne(withBlock1, 1);
            withBlock1.blnVisible = true;

            withBlock2.intWidth = 150;
            _tabListeColonnes.Set_Ordre_Colonne(withBlock2, 2);
            withBlock2.blnVisible = true;
            withBlock2.blnAutoSize = true;
            withBlock2.blnFiltreVisible = false;

            withBlock3.intWidth = 150;
            withBlock3.strTitre = _oBag.Local.GetText(Asy.Id_Res, "_#3131", "Semaine type annuelle");
            _tabListeColonnes.Set_Ordre_Colonne(withBlock3, 3);
            withBlock3.blnVisible = true;
            withBlock3.blnAutoSize = true;
            withBlock3.blnFiltreVisible = false;
            _IdxColonneCode = 4;
        }

        // Tout s'est bien passé
        return true;
    }

    /// <summary>Initialise le datatable temporaire
    /// </summary>
    /// <remarks></remarks>
    private void f_Initialise_DataTable()
    {
        DataTable dtbTemp;

        // Sélection de la table concernee
        dtbTemp = _dsCalendrierTemp.Tables[_strMapping];

        // ORDRE
        dtbTemp.Columns.Add("ORDRE", typeof(int));
        dtbTemp.Columns.Add("COD_RESSOURCE");
        dtbTemp.Columns.Add("COD_CALENDRIER");
        dtbTemp.Columns.Add("LIB_RESSOURCE");
        dtbTemp.Columns.Add("LIB_SECTION");
        dtbTemp.Columns.Add("LIB_SEMAINE");
    }


    /// <summary>
    /// Rafraichit le DataSet.
    /// </summary>  
    /// <remarks></remarks>
    private void f_Remplir_Datatable()
    {
        DataTable dtbTemp;
        DataRow drwTemp;

        dtbTemp = _dsCalendrierTemp.Tables[_strMapping];
        var withBlock = new claAppGestionCalendrier(_oBag, _oPlanning);
        withBlock.Lecture_Seule = true;
        // Rows are cleared first so that a year change or a refresh after editing does not append
        // duplicates.
        dtbTemp.Rows.Clear();

        // A row is added for every resource, even when its calendar does not load; such a row
        // keeps null in every column.
        foreach (dsRessource0.RESSOURCERow row in _oPlanning.dsRessource.RESSOURCE.Select()) 
        {
            drwTemp = dtbTemp.NewRow();
            if (withBlock.Charger(row.COD_CALENDRIER))
            {
                drwTemp["ORDRE"] = row.ORDRE;
                drwTemp["COD_RESSOURCE"] = row.COD_RESSOURCE;
                drwTemp["COD_CALENDRIER"] = row.COD_CALENDRIER;
                drwTemp["LIB_RESSOURCE"] = row.LIB_RESSOURCE;
                drwTemp["LIB_SECTION"] = row.GROUPE_RESSOURCERow.LIB_GROUPE_RESSOURCE;

                // When the calendar has no entry for the chosen year, the week column is left
                // empty rather than showing another year's week.
                if (withBlock.Annees.SetAnneeCourante(_oAnneCourante))
                {
                    drwTemp["LIB_SEMAINE"] = withBlock.Annees.Enregistrement.SEMAINE_TYPERow.LIB_SEMAINE_TYPE;
                }
                else
                {
                    drwTemp["LIB_SEMAINE"] = string.Empty;
                }
            }
            dtbTemp.Rows.Add(drwTemp);
            // Unloads after each resource so the next Charger starts from an empty calendar.
            withBlock.Decharger();
        }
        Formulaire_Raffraichir_Barre_Status();
    }

    #region "Evenements"

    /// <summary>
    /// Appel de la fonction de modification.
    /// </summary>
    /// <param name="p_Dupliquer">Indicates whether to Duplicate.</param>
    /// <param name="p_Code">The p_ code.</param>
    /// <remarks></remarks>
    protected override void Action_Modifier(bool p_Dupliquer, object p_Code)
    {
        int intLigne;
        // Guards against opening a second editor while one is still being handled, such as from a
        // repeated button or menu click.
        if (_blnActionEnCours)
            return;
        _blnActionEnCours = true;
        intLigne = Ligne_Courante();
        Cursor = Cursors.WaitCursor;
        var FormObj = new frmCalendrierUnique(_oBag, _oPlanning);
        // The editor opens on January 1 of the year shown in the list.
        FormObj.Formulaire_Configurer(_ModeSaisie, p_Code.ToString(), new DateTime(_oAnneCourante, 1, 1));
        Cursor = Cursors.Default;
        FormObj.ShowDialog(this);
        // The calendars are reloaded after the dialog closes and before the tasks are updated from
        // the modified dates, so the tasks are recomputed against the edited calendars.
        _oPlanning.Reinitialise_Calendriers();
        _oPlanning.Actualise_Tache_Changement_Calendrier(FormObj.GetListeDateModifiees);

        if (FormObj.Actualise_Planning)
        {
            f_Remplir_Datatable();
            // The row index is taken before the refill and selected again, since refilling
            // rebuilds every row.
            gri_Liste.Select(intLigne);
        }
        // The flag only ever switches on, so one edit that needs a refresh is kept even if later
        // edits do not.
        _blnActualisePlanning = _blnActualisePlanning || FormObj.Actualise_Planning;

        // Weeks and calendars from each edit are merged into the form's lists without duplicates,
        // so they build up over every edit made while the window is open.
        foreach (string strSemaine in FormObj.GetListeSemaineModifiees)
        {
            if (!_lstSemainesModifiees.Contains(strSemaine))
            {
                _lstSemainesModifiees.Add(strSemaine);
            }
        }
        foreach (string strCalendrier in FormObj.GetListeCalendrierModifies)
        {
            if (!_lstCalendriersModifies.Contains(strCalendrier))
            {
                _lstCalendriersModifies.Add(strCalendrier);
            }
        }
        // An entry is created for the edited code even when no date changed, so every calendar
        // opened here appears as a key, including "BaseCalendar".
        if (!_lstListeDatesCalendrierModifies.ContainsKey(p_Code.ToString()))
        {
            _lstListeDatesCalendrierModifies.Add(p_Code.ToString(), new List<DateTime>());
        }
        var lstlisteDate = _lstListeDatesCalendrierModifies[p_Code.ToString()];
        if (FormObj.GetListeDateModifiees.ContainsKey(p_Code.ToString()))
        {
            foreach (DateTime d in FormObj.GetListeDateModifiees[p_Code.ToString()])
            {
                if (!lstlisteDate.Contains(d))
                {
                    lstlisteDate.Add(d);
                }
            }
        }

        FormObj.dispose();
        FormObj = null;
        _blnActionEnCours = false;
    }

    /// <summary>
    /// Affiche les donnees envoyees au formulaire.
    /// </summary>
    /// <remarks></remarks>
    private void f_Affiche_Donnees()
    {
        // Any exception raised while showing the viewer is swallowed.
        try
        {
            var frmTableViewerObj = new frmTableViewer();
            frmTableViewerObj.Ajouter_Dataset(_dsSource);
            frmTableViewerObj.Formulaire_Configurer();
            frmTableViewerObj.ShowDialog(this);
            frmTableViewerObj.Dispose();
        }
        catch (Exception)
        {
        }
    }
    #endregion

    #region "Debug"

    /// <summary>
    /// KEY PRESSED up event in order to trigger debug information.
    /// </summary>
    /// <param name="sender">Sender.</param>
    /// <param name="e">Event Information.</param>
    /// <remarks></remarks>
    private void frmAdvDetailRoot_KeyUp(System.Object sender, KeyEventArgs e)
    {
        if (e.Control && e.Alt && e.KeyCode == Keys.F12)
        {
            // The data viewer opens only with Ctrl+Alt+F12 and when IdentifiantFct equals 2.
            if (ReferenceEquals(_oBag, null) == false && _oBag.IdentifiantFct == 2)
            {
                f_Affiche_Donnees();
            }
        }
    }
    #endregion

    private void ts_btn_Calendrier_Click(object sender, EventArgs e)
    {

        Action_Modifier(false, Grille_Get_Code_Courant());
    }

    private void ts_btn_CalendrierEchelle_Click(object sender, EventArgs e)
    {
        // "BaseCalendar" is passed as the code in place of a grid code; it also becomes the key of
        // its modified dates.
        Action_Modifier(false, "BaseCalendar");
    }

    private void frmListeCalendriers_Resize(object sender, EventArgs e)
    {
        // Centers the year panel on the form, with Math.Round rounding halves to even: a width of
        // 936 and a panel of 287 give (936 - 287) / 2 = 324.5, so Left becomes 324.
        pan_Annee.Left = (int)Round((this.Width - pan_Annee.Width) / 2.0);
    }

    private void txt_Annee_Validated(object sender, EventArgs e)
    {
        // Text that is not a valid short, such as letters or a number above 32767, brings back the
        // last accepted year and leaves the list unchanged.
        if (!short.TryParse(txt_Annee.Text, out short shtAnnee))
        {
            txt_Annee.Text = _oAnneCourante.ToString();
            return;
        }
        _oAnneCourante = shtAnnee;
        f_Remplir_Datatable();
        // The first row is selected only when at least one row exists.
        if (_dsSource.Tables[_strMapping].Rows.Count > 0)
        {
            gri_Liste.Select(0);
        }
    }

    private void btn_Annee_Suiv_Click(object sender, EventArgs e)
    {
        // Clicking the button takes focus from txt_Annee, so its Validated handler runs first and
        // leaves a number in the text.
        txt_Annee.Text = (short.Parse(txt_Annee.Text) + 1).ToString();
        _oAnneCourante = short.Parse(txt_Annee.Text);
        f_Remplir_Datatable();
        if (_dsSource.Tables[_strMapping].Rows.Count > 0)
        {
            gri_Liste.Select(0);
        }
    }

    private void btn_Annee_Prec_Click(object sender, EventArgs e)
    {
        txt_Annee.Text = (short.Parse(txt_Annee.Text) - 1).ToString();
        _oAnneCourante = short.Parse(txt_Annee.Text);
        f_Remplir_Datatable();
        if (_dsSource.Tables[_strMapping].Rows.Count > 0)
        {
            gri_Liste.Select(0);
        }
    }


}
