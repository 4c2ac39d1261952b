/*
 * Provides a task locator window for a planning. The constructor restores the user's last list
 * configuration (filters, options, columns, sort) from an XML preference string into
 * _oXML_Origine, or builds a default one if the string is blank or unreadable.
 * Formulaire_Configurer then places the window from stored geometry and ends the loading phase by
 * clearing _blnChargement. On closing, f_Sauvegarder_Configuration writes the filter slots in
 * _tab_txt_Filtre, the checkboxes and the grid columns back into _oXML_Origine and stores it
 * serialized. The window geometry is saved next, and the main window is then asked, on its own
 * thread, to forget this locator.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using CalreVo.Controls;
using CalreVo.Kernel;
using CalreVo.Tools;
using DirectPlanning.AppLayer;

#pragma warning disable CA1822
#pragma warning disable Design
namespace DirectPlanning.WinLayer;

public partial class frm_Localiseur : Form
{
    private short w_shtDim = -1;

    private Point _lastCursorPos = Point.Empty;

    private Point _lastCursorPosWindow = Point.Empty;

    //' ===========================================
    //'         Constructeurs / Destructeur
    //' ===========================================


    public frm_Localiseur() {

        // Cet appel est requis par le concepteur.
        InitializeComponent();

        // Add any initialization after the InitializeComponent() call

        _blnBasculeVoirPlus = true;

        // Variable nécessaires pour dessiner ...
        _oBag = null;
        _oPlanning = null;
        _oTacheSource = null;
        imgListe = new ImageList();
        // Filter slots are keyed by their 1-based position, stored as short; loops elsewhere walk
        // keys 1 to _ctMaxFiltres and skip missing or null entries.
        _tab_txt_Filtre = new Dictionary<short, ctlCritere_Localisateur>();
        _shtNbFiltres = 0;
        // Both date boxes accept dates down to claGlobalInfo.XGANTT_DATE_NULLE.
        dte_DateDebut.MinDate = claGlobalInfo.XGANTT_DATE_NULLE;
        dte_DateFin.MinDate = claGlobalInfo.XGANTT_DATE_NULLE;
        // Initialisation
        _blnRecalculerListe = true;
        // Stays true until Formulaire_Configurer finishes.
        _blnChargement = true;
        _blnSelectionEnCours = false;
        _chkdteDebut = false;
        // These copies are overwritten from the actual checkboxes by f_Initialise_Variable_Locales
        // on the default path and after the saved options are applied.
        _chkPlanifier = true;
        _chkNonPlanifier = true;
        _chkTerminer = true;
    }

    /// <summary>
    /// Chains to the parameterless constructor so the controls and the filter dictionary exist
    /// before the preferences are read.
    /// </summary>
    public frm_Localiseur(claBag p_oBag, ClaAppPlanning p_oPlanning) : this() {
        _oBag = p_oBag;
        _oPlanning = p_oPlanning;



        // Récupère la derniere configuration
        string w_str_XML = (string)_oPlanning.Utilisateur_Courant.GetPreferenceFenetreLocalisateur(eCleSysRegistreUtilisateur_Fenetre_Speciale.Localiseur_XML);
        // Initialiser loads dsListeConfig, whose group and field tables are read next.
        _oListeParam = new claAppListeParamTache(_oBag, _oPlanning);
        _oListeParam.Initialiser();

        _dt_Groupe = _oListeParam.dsListeConfig.dtListeGroupe;
        // Reference table of available fields. Selection_Positionner_Champs marks its rows as
        // Checked, and f_Sauvegarder_Configuration reads those Checked rows back.
        _dt_ChampRef = _oListeParam.dsListeConfig.dtListeChamp;



        // A blank or whitespace preference counts as no saved configuration.
        if (string.IsNullOrWhiteSpace(w_str_XML)) {
            // Il n'y a pas de dernière config. Là, on crée la liste par défaut
            f_Initialise_NewParametres();
            // Variable nécessaires pour dessiner ...
            f_Initialise_Variable_Locales();
        }
        else {
            claXmlStream w_XML_Stream = new claXmlStream();
            _oXML_Origine = new claXMLListeParamTache();
            bool w_blnLectureOk = true;
            try {
                object w_XML_Obj = _oXML_Origine;
                // Deserialiser takes a ref object, so the config goes through an object variable
                // and is cast back afterwards.
                w_XML_Stream.Deserialiser(w_str_XML, ref w_XML_Obj);
                _oXML_Origine = (claXMLListeParamTache)w_XML_Obj;
            }
            catch (Exception) {
                // Configuration illisible : on repart de la liste par défaut
                f_Initialise_NewParametres();
                // Skipping the XML translation means f_Positionne_Options is not run on this path,
                // so the local checkbox copies keep their constructor values.
                w_blnLectureOk = false;
            }

            if (w_blnLectureOk) {
                // Traduction XML
                int w_intcptFiltre = 1;

                // Saved filters get slots numbered from 1 in their saved order. With two saved
                // filters, slots 1 and 2 are created and the counter ends at 3.
                foreach (claXMLListeParamFiltre item in _oXML_Origine.Tableau_Filtres) {
                    Filtres_Ajoute_Slot(w_intcptFiltre);
                    Filtres_Remplir_Slot(item.FieldName, item.FilterText);
                    w_intcptFiltre += 1;
                }
                // If the last filled slot has non-blank text, an empty slot is added after it so a
                // new criterion can be typed. Example: the second of two filters holds "ABC", so
                // slot 3 is added. If that text is blank, no slot is added.
                if (w_intcptFiltre > 1 && !string.IsNullOrWhiteSpace(_tab_txt_Filtre[(short)(w_intcptFiltre - 1)].Texte)) {
                    Filtres_Ajoute_Slot(w_intcptFiltre);
                }
                // With no saved filters the loop added nothing and the counter stayed at 1, so
                // this gives a single empty slot 1.
                if (_oXML_Origine.Tableau_Filtres.Count == 0) {
                    Filtres_Ajoute_Slot(1);
                }
                // Positionne les options de base
                f_Positionne_Options();
            }
        }
        // Positionne les colonnes
        var collocal = _oXML_Origine.Tableau_Champs;
        // The property is copied to a local because a property cannot be passed by ref. The
        // boolean result is not used. This runs on every path: default, unreadable and restored.
        Selection_Positionner_Champs(ref collocal);
        _oXML_Origine.Tableau_Champs = collocal;
        // on agence la fenêtre
        Formulaire_Localiser();
    }

    /// <summary>
    /// The default configuration keeps only four columns with fixed widths, sorts by resource order
    /// and then start date, and has one empty filter slot.
    /// </summary>
    private void f_Initialise_NewParametres() {
        _oXML_Origine = _oListeParam.Get_New_ListeParam();
        // Valide pour le localisateur
        _oXML_Origine.Tableau_Champs.Clear();
        _oListeParam.f_Ajouter_Champ_New_ListeParam(_oXML_Origine, "LIB_RESSOURCE", 100);
        _oListeParam.f_Ajouter_Champ_New_ListeParam(_oXML_Origine, "FLAG_TACHE_A_PLANIFIER", 75);
        _oListeParam.f_Ajouter_Champ_New_ListeParam(_oXML_Origine, "DATE_DEBUT_TACHE", 90);
        _oListeParam.f_Ajouter_Champ_New_ListeParam(_oXML_Origine, "LIB_TACHE", 200);

        // Each checkbox and its stored option are set together so the controls and the
        // configuration that will be saved agree.
        chk_Non_Planifier.Checked = true;
        _oXML_Origine.set_Option("chk_Non_Planifier", true);
        chk_Planifier.Checked = true;
        _oXML_Origine.set_Option("chk_Planifier", true);
        chk_Terminer.Checked = false;
        _oXML_Origine.set_Option("chk_Terminer", false);
        _oXML_Origine.set_Option("chk_DateDebut", false);
        _oXML_Origine.set_Option("chk_Date_Fin", false);
        // MinValue and MaxValue, together with both date checkboxes off, leave the dates
        // unbounded. f_Positionne_Options turns a stored end date at or beyond the picker's
        // MaxDate back into MinValue.
        _oXML_Origine.set_Option("dte_DateDebut", System.DateTime.MinValue);
        _oXML_Origine.set_Option("dte_DateFin", System.DateTime.MaxValue);

        _oXML_Origine.Tableau_Tri.Clear();
        // Index gives the sort priority: 0 for resource order, 1 for task start date.
        var sortRow = new claXMLListeParamTri {
            Index = 0,
            FieldName = "NUM_ORDRE_RESSOURCE",
            Ascending = true
        };
        _oXML_Origine.Tableau_Tri.Add(sortRow);
        sortRow = new claXMLListeParamTri {
            Index = 1,
            FieldName = "DATE_DEBUT_TACHE",
            Ascending = true
        };
        _oXML_Origine.Tableau_Tri.Add(sortRow);

        // A single empty filter slot is created, ready for the first criterion.
        Filtres_Ajoute_Slot(1);
    }


    // evenement WinMessage
    protected override void WndProc(ref Message m) {
        // Quand la fenetre perd le focus, donne le focus au bouton fermer
        // ainsi la fenetre n'a plus le focus

        if (m.Msg == 32 && !ContainsFocus) {
            // ContainsFocus is false when neither the form nor any child control holds focus.
            btn_Close_Window.Focus();
        }

        // The base handler runs for every message, including the one that triggered the focus
        // change.
        base.WndProc(ref m);
    }

    // Gestion de la molette
    protected override void OnMouseWheel(MouseEventArgs e) {
        base.OnMouseWheel(e);

        // Each wheel event moves exactly one row whatever the delta size. Delta 120 with first row
        // 5 gives 4; delta -240 gives first row + 1. Any exception raised by the grid while
        // scrolling is discarded.
        try {
            // Resume la premiere ligne
            if (e.Delta > 0 && gri_Liste.FirstDisplayedScrollingRowIndex > 0) {
                gri_Liste.FirstDisplayedScrollingRowIndex -= 1;
            }
            // Affiche la derniere ligne
            else if (e.Delta < 0) {
                gri_Liste.FirstDisplayedScrollingRowIndex += 1;
            }

        }
        catch (Exception) {
        }
    }

    //' ===========================================
    //'                  Propriétés
    //' ===========================================

    public bool IsClosing => _blnCLosing;

    /// <summary>
    /// True from the constructor; saved as Basculement_Fenetre when the form closes.
    /// </summary>
    public bool Agrandit => _blnBasculeVoirPlus;

    /// <summary>
    /// Hides Form.Height with new and only forwards to the base value. Code that goes through a
    /// Form reference uses the base property directly.
    /// </summary>
    public new int Height {
        get => base.Height;
        set {
            int w_shtAncHeight = base.Height;
            int w_shtV = base.MinimumSize.Height;
            base.Height = value;
        }
    }

    /// <summary>
    /// Main window used for default placement, keyboard shortcuts and closing. The closing and
    /// placement paths allow it to be null.
    /// </summary>
    public frmMain MainForm {
        get => _frmMain;
        set => _frmMain = value;
    }

    /// <summary>
    /// The setter also updates _olddteDebut so the remembered start date matches the value shown.
    /// </summary>
    public DateTime Date_Debut {
        get => dte_DateDebut.BoxDate;

        set {
            dte_DateDebut.BoxDate = value;
            _olddteDebut = value;
        }
    }


    //' ===========================================
    //'                  METHODES
    //' ===========================================

    // Applique les options au code
    private void f_Positionne_Options() {
        // These casts read the options as stored. The start-date checkbox is not restored here;
        // Formulaire_Configurer unchecks it.
        chk_Non_Planifier.Checked = (bool)_oXML_Origine.get_Option("chk_Non_Planifier");
        chk_Planifier.Checked = (bool)_oXML_Origine.get_Option("chk_Planifier");
        chk_Terminer.Checked = (bool)_oXML_Origine.get_Option("chk_Terminer");
        chk_DateFin.Checked = (bool)_oXML_Origine.get_Option("chk_Date_Fin");
        dte_DateFin.BoxDate = (DateTime)_oXML_Origine.get_Option("dte_DateFin");
        // An end date stored as DateTime.MaxValue (the value saved when the end date is unchecked)
        // is shown as MinValue instead.
        if (dte_DateFin.BoxDate >= dte_DateFin.MaxDate) {
            dte_DateFin.BoxDate = System.DateTime.MinValue;
        }
        object w_oVal = null;
        // An active flag is applied only to a slot that exists and whose saved filter at the same
        // position has a non-blank field name. Example: saved filter 2 on "LIB_TACHE" with
        // Filtre_Actif_2 true makes slot 2 active. The extra empty slot 3 has no saved filter and
        // keeps its default.
        for (int w_intcptFiltre = 1; w_intcptFiltre <= _ctMaxFiltres; w_intcptFiltre++) {
            // Le filtre existe toujours ?
            if ((_tab_txt_Filtre.ContainsKey((short)w_intcptFiltre) && _tab_txt_Filtre[(short)w_intcptFiltre] != null)) {
                w_oVal = _oXML_Origine.get_Option("Filtre_Actif_" + w_intcptFiltre);
                if (w_oVal != null && _tab_txt_Filtre[(short)w_intcptFiltre] != null) {
                    //' Est actif, mais mis à jour que si il y a un nom de champ
                    if (_oXML_Origine.Tableau_Filtres.Count >= w_intcptFiltre && !string.IsNullOrWhiteSpace(_oXML_Origine.Tableau_Filtres[w_intcptFiltre - 1].FieldName)) {
                        _tab_txt_Filtre[(short)w_intcptFiltre].Actif = (bool)w_oVal;
                    }
                }
            }
        }
        // Takes a snapshot of the control values after they are set from the options.
        f_Initialise_Variable_Locales();
    }

    // Initialise les variables locales
    private void f_Initialise_Variable_Locales() {
        // Fermeture des procedures
        _chkNonPlanifier = chk_Non_Planifier.Checked;
        _chkPlanifier = chk_Planifier.Checked;
        _chkTerminer = chk_Terminer.Checked;
        _chkdteDebut = chk_DateDebut.Checked;
        _chkdteFin = chk_DateFin.Checked;
        // The two dates are remembered as they stand at the snapshot.
        _olddteDebut = dte_DateDebut.BoxDate;
        _odldteFin = dte_DateFin.BoxDate;
    }

    /// <summary>
    /// Each saved column that exists in the reference table with GridEnabled is marked Checked,
    /// given the next Order from 0, and takes its saved width. Every other column produces one
    /// warning and is left in the list. Returns true when at least one column was placed. Example:
    /// [LIB_RESSOURCE, X, LIB_TACHE] with X unknown gives orders 0 and 1, one warning for X, and
    /// true.
    /// </summary>
    private bool Selection_Positionner_Champs(ref List<claXMLListeParamChamp> p_Tableau_Champs) {
        dsListeConfig.dtListeChampRow w_dtChampRow;
        int w_shtPosition = 0;
        _oBag.Local.GetText(Asy.Id_Res, "_#1656", "Ouverture d'une liste");
        foreach (claXMLListeParamChamp w_oChamp in p_Tableau_Champs) {
            bool w_blAjout = false;
            // 1. Test si la colonne existe dans la liste reference
            if (_dt_ChampRef.Rows.Contains(w_oChamp.FieldName)) {
                w_dtChampRow = _dt_ChampRef.FindByFieldName(w_oChamp.FieldName);
                if (w_dtChampRow.GridEnabled) {
                    w_dtChampRow.Checked = true;
                    w_dtChampRow.Order = (short)w_shtPosition;
                    w_shtPosition += 1;
                    w_dtChampRow.Width = (short)w_oChamp.Width;
                    w_blAjout = true;
                }
            }

            // 2. Non trouvé, on supprime le champs de liste
            if (!w_blAjout) {
                string w_strMessage = _oBag.Local.GetText(Asy.Id_Res, "_#1657", "La donnée '%1'%/n'est pas disponible, la colonne a été ignorée.", w_oChamp.FieldName);
                // Each warning is modal, owned by this form, and titled with the form's current
                // Text.
                _ = (int)MessageBox.Show(this, w_strMessage, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        return w_shtPosition > 0;
    }


    //'------------------------------------------------------------------
    //' Private Formulaire_Agencer
    //'------------------------------------------------------------------
    private void Formulaire_Agencer() {
    }

    //'------------------------------------------------------------------
    //' Public Formulaire_Configurer
    //' Description:    Permet de configurer le formulaire.
    //'------------------------------------------------------------------
    public bool Formulaire_Configurer() {
        // Stays true unless the stored Left/Top point lies on no screen; that point decides which
        // placement branch runs.
        bool w_blnRet = true;

        // La fenêtre doit être dans les limites de l'écran physique.
        if (!SystemTools.ScreensContains(new Point((int)_oPlanning.Utilisateur_Courant.GetPreferenceFenetreLocalisateur(eCleSysRegistreUtilisateur_Fenetre_Speciale.Left), (int)_oPlanning.Utilisateur_Courant.GetPreferenceFenetreLocalisateur(eCleSysRegistreUtilisateur_Fenetre_Speciale.Top)))) {
            w_blnRet = false;
        }

        // 'Pour rappel: _top_Localisateur = -1 si Localisateur non affiché
        // 'On doit réafficher le Localisateur ?
        if (w_blnRet && (int)_oPlanning.Utilisateur_Courant.GetPreferenceFenetreLocalisateur(eCleSysRegistreUtilisateur_Fenetre_Speciale.Top) >= 0) {
            // Restores the stored geometry. If the form is then not visible on screen, the stored
            // position is reset and read back.
            Top = (int)_oPlanning.Utilisateur_Courant.GetPreferenceFenetreLocalisateur(eCleSysRegistreUtilisateur_Fenetre_Speciale.Top);
            Left = (int)_oPlanning.Utilisateur_Courant.GetPreferenceFenetreLocalisateur(eCleSysRegistreUtilisateur_Fenetre_Speciale.Left);
            Width = (int)_oPlanning.Utilisateur_Courant.GetPreferenceFenetreLocalisateur(eCleSysRegistreUtilisateur_Fenetre_Speciale.Width);
            Height = (int)_oPlanning.Utilisateur_Courant.GetPreferenceFenetreLocalisateur(eCleSysRegistreUtilisateur_Fenetre_Speciale.Height);

            // Sécurité: Recalcul des coordonnées de positionnement du Localisateur
            System.Windows.Forms.Form w_Me_Forms = this;
            // The helper takes the form by ref, hence the local variable.
            if (!CalreVo.Tools.ScreenExtension.Formulaire_Visible_Ecran(ref w_Me_Forms)) {
                _oPlanning.Utilisateur_Courant.f_Reinitialise_Position_Fenetre_Localisateur();
                Top = (int)_oPlanning.Utilisateur_Courant.GetPreferenceFenetreLocalisateur(eCleSysRegistreUtilisateur_Fenetre_Speciale.Top);
                Left = (int)_oPlanning.Utilisateur_Courant.GetPreferenceFenetreLocalisateur(eCleSysRegistreUtilisateur_Fenetre_Speciale.Left);
                Width = (int)_oPlanning.Utilisateur_Courant.GetPreferenceFenetreLocalisateur(eCleSysRegistreUtilisateur_Fenetre_Speciale.Width);
                Height = (int)_oPlanning.Utilisateur_Courant.GetPreferenceFenetreLocalisateur(eCleSysRegistreUtilisateur_Fenetre_Speciale.Height);
            }
        }
        else {
            // 'On doit rétablir le Localisateur dans sa position par défaut -rien ne prouve qu'elle est reapparue
            // 'Hauteur initiale du Localiseur
            f_Recalcul_Hauteur_Fenetre(true);
            if ((_frmMain != null)) {
                // The screen is the one holding the point (main Left + 8, main Top).
                var w_oScreen = Screen.FromPoint(new Point(_frmMain.Left + 8, _frmMain.Top));
                Top = w_oScreen.WorkingArea.Bottom - Height;
                Left = w_oScreen.WorkingArea.Right - Width;
            }
            else {
                Top = Screen.PrimaryScreen.WorkingArea.Bottom - Height;
                Left = Screen.PrimaryScreen.WorkingArea.Right - Width;
            }

            // The default size is stored so the next opening finds a saved width and height.
            _oPlanning.Utilisateur_Courant.SetPreferenceFenetreLocalisateur(eCleSysRegistreUtilisateur_Fenetre_Speciale.Width, Width);
            _oPlanning.Utilisateur_Courant.SetPreferenceFenetreLocalisateur(eCleSysRegistreUtilisateur_Fenetre_Speciale.Height, Height);


            // sécurité
            System.Windows.Forms.Form w_Me_Forms = this;
            if (!CalreVo.Tools.ScreenExtension.Formulaire_Visible_Ecran(ref w_Me_Forms)) {
                _oPlanning.Utilisateur_Courant.f_Reinitialise_Position_Fenetre_Localisateur();
                // The size is written again after the reset so the stored values follow the
                // current form.
                _oPlanning.Utilisateur_Courant.SetPreferenceFenetreLocalisateur(eCleSysRegistreUtilisateur_Fenetre_Speciale.Width, Width);
                _oPlanning.Utilisateur_Courant.SetPreferenceFenetreLocalisateur(eCleSysRegistreUtilisateur_Fenetre_Speciale.Height, Height);
            }
        }

        // ' Récupère si on doit basculer en grand (on ne peut pas mettre le contrôle dans le designer car le controle n'est pas visible dans le designer
        if (!(bool)_oPlanning.Utilisateur_Courant.GetPreferenceFenetreLocalisateur(eCleSysRegistreUtilisateur_Fenetre_Speciale.Basculement_Fenetre)) {
            // A saved false toggle state switches the display to its other mode before the form is
            // shown.
            f_Action_Bascule_Affichage(false);
        }


        // initialise la liste
        chk_DateDebut.Checked = false;  // perturbe une gestion
        // Status text shown before any search has run.
        tsl_Information.Text = _oBag.Local.GetText(Asy.Id_Res, "_#2794", "Aucun élément trouvé");

        f_Bascule_Affiche_Criteres(true);
        f_Agencer_Bouton_Evidence(true);
        // Marks the end of loading; the method returns true whichever placement branch was taken.
        _blnChargement = false;
        return true;
    }

    //'------------------------------------------------------------------
    //' Public Formulaire_Sauvegarder
    //' Description:    Permet de sauvegarder les paramètres du formulaire.
    //'------------------------------------------------------------------
    public void Formulaire_Sauvegarder() {
        // Saves only the geometry; the list configuration is saved when the form closes.
        f_Enregistre_Dimensions_Fenetre();
    }

    //'------------------------------------------------------------------
    //' Public Formulaire_Localiser
    //' Description:    Permet de configurer les text du formulaire.
    //'------------------------------------------------------------------
    public void Formulaire_Localiser() {
        // Titre du localisateur
        lbl_Titre.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3896", "Localiseur (Ctrl+L)");
        // The window caption repeats the title label.
        Text = (lbl_Titre.Text);

            lbl_Titre_Voir.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3879", "Voir moins");

        // Text Toolbar
        tsb_Evidence.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1592", "Mettre en évidence");
        // All texts come from the localized resource, with the second argument as the default
        // text.
        tsb_Filtrer.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1593", "Filtrer");

        // Tooltip
        tsb_Evidence.ToolTipText = _oBag.Local.GetText(Asy.Id_Res, "_#3880", "Mettre en évidence les tâches dans la fenêtre principale");
        tsb_Filtrer.ToolTipText = _oBag.Local.GetText(Asy.Id_Res, "_#3881", "Filtrer les tâches dans la fenêtre principale");
        tsb_Dernier.ToolTipText = _oBag.Local.GetText(Asy.Id_Res, "_#3882", "Atteindre le dernier élément de la liste");
        tsb_Premier.ToolTipText = _oBag.Local.GetText(Asy.Id_Res, "_#3883", "Atteindre le premier élément de la liste");
        tsb_Precedent.ToolTipText = _oBag.Local.GetText(Asy.Id_Res, "_#3884", "Atteindre l'élément précédent de la liste");
        tsb_Suivant.ToolTipText = _oBag.Local.GetText(Asy.Id_Res, "_#3885", "Atteindre l'élément suivant de la liste");

        // Text Mode 7
        tsb_Criteres.Text = _oBag.Local.GetText(Asy.Id_Res, "_#2110", "Recherche");
        tsb_Criteres.ToolTipText = _oBag.Local.GetText(Asy.Id_Res, "_#3897", "Affiche les critères de sélection");
        tsb_Affiche_Liste.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1598", "Résultat");
        tsb_Affiche_Liste.ToolTipText = _oBag.Local.GetText(Asy.Id_Res, "_#3898", "Affiche la liste des tâches");

        // Labels
        lbl_Voir_Taches.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3912", "Voir les tâches :");
        chk_DateDebut.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#3142", "Du :");
        chk_DateFin.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#3141", "Au :");
        chk_Planifier.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#3913", "Planifiées");
        chk_Non_Planifier.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#3914", "Non planifiées");
        chk_Terminer.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#3915", "Terminées");
    }

    //' ===========================================
    //'          Evènements de la fenêtre
    //' ===========================================

    private void frm_Localisateur_FormClosing(object sender, FormClosingEventArgs e) {
        // stocke les informations
        _blnCLosing = true;
        // Stored here so Formulaire_Configurer can restore the same display mode next time.
        _oPlanning.Utilisateur_Courant.SetPreferenceFenetreLocalisateur(eCleSysRegistreUtilisateur_Fenetre_Speciale.Basculement_Fenetre, _blnBasculeVoirPlus);
        // The configuration is saved before the slots are removed below, because it reads the
        // filters from those slots.
        f_Sauvegarder_Configuration();
        //' Enregistrement de la dernière position de la fenêtre
        f_Enregistre_Dimensions_Fenetre();
        //' on efface le contenu pour être sûr
        for (int w_shtcptFiltre = 1; w_shtcptFiltre <= _ctMaxFiltres; w_shtcptFiltre++) {
            // Every position up to _ctMaxFiltres is passed, whether or not a slot exists there.
            Filtres_Supprime_Slot(w_shtcptFiltre);
        }
        //' Ferme le formulaire, on se fait le plaisir de le faire après sa fermeture, sur le fil de la fenêtre principale
        //' (un autre fil y changeait le localiseur et le ruban pendant qu'un nouveau localiseur s'ouvrait)
        if (_frmMain != null && _frmMain.IsHandleCreated) {
            // Queued on the main window's thread, so it runs after this handler returns. It is
            // skipped when the main window has no handle.
            _frmMain.BeginInvoke(new Action(Fermer_Formulaire));
        }
    }

    private void Fermer_Formulaire() {
        // Only the locator that the main window still holds is forgotten there; it may have opened a new one meanwhile.
        if (_frmMain != null && _frmMain.frmLocalisateur == this) {
            _frmMain.Action_Fermer_Localiseur(false);
        }
    }

    /// <summary>
    /// Ctrl+L makes the main window drop its reference and then closes this form, which runs the
    /// FormClosing handler. Ctrl+G opens or closes the main window's current Gamme form, except for
    /// a Service planning.
    /// </summary>
    private void frm_Localisateur_KeyDown(object sender, KeyEventArgs e) {
        if (e.Control == true) {
            if (e.KeyCode == Keys.L) {
                _frmMain.Action_Fermer_Localiseur(false);
                Close();
                return;
            }
            if (e.KeyCode == Keys.G && _oPlanning.Type_Planning != eTypePlanning.Service) {
                if (_frmMain.frmGamme_Courante != null) {
                    _frmMain.Action_Fermer_Gamme_Courante(true);
                }
                else {
                    _frmMain.Action_Affiche_Gamme_Courante();
                }

                return;
            }
        }
        else {
            // Without Ctrl, PageDown, PageUp, Home and End move through the grid.
            // MediaPreviousTrack also pages up.
            if (e.KeyCode == Keys.PageDown)
                gri_Liste.MovePageDown();

            if (e.KeyCode == Keys.PageUp || e.KeyCode == Keys.MediaPreviousTrack)
                gri_Liste.MovePageUp();

            if (e.KeyCode == Keys.Home)
                gri_Liste.MoveFirst();

            if (e.KeyCode == Keys.End)
                gri_Liste.MoveLast();
        }
    }

    private void frm_Localisateur_KeyUp(object sender, KeyEventArgs e) {
        // Arrow keys are handled on key release and move one row, then return.
        if (e.KeyCode == Keys.Down) {
            gri_Liste.MoveRowDown();
            return;
        }

        if (e.KeyCode == Keys.Up) {
            gri_Liste.MoveRowUp();
            return;
        }

        if (e.KeyCode == Keys.PageDown)
            gri_Liste.MovePageDown();

        if (e.KeyCode == Keys.PageUp)
            gri_Liste.MovePageUp();
    }


    //' ===========================================
    //'           Description des méthodes
    //' ===========================================

    private void f_Sauvegarder_Configuration() {
        var w_XML_Stream = new claXmlStream();
        try {
            // Filters are rebuilt in slot order. Every position from 1 to _ctMaxFiltres gets a
            // Filtre_Actif_n option, false where no slot exists. Example: slots 1 and 2 with a
            // maximum of 5 give two filters, flags 1 and 2 taken from the slots, and flags 3 to 5
            // false.
            _oXML_Origine.Tableau_Filtres.Clear();
            for (int w_intcptFiltre = 1; w_intcptFiltre <= _ctMaxFiltres; w_intcptFiltre++) {
                if ((_tab_txt_Filtre.ContainsKey((short)w_intcptFiltre) && _tab_txt_Filtre[(short)w_intcptFiltre] != null)) {
                    // The slot's Tag holds the field name and its Valeur the filter text. A
                    // trailing empty slot is saved too, but on reload its blank text stops another
                    // empty slot being added.
                    claXMLListeParamFiltre wf_ParamXMLFiltre = new claXMLListeParamFiltre { FieldName = (string)_tab_txt_Filtre[(short)w_intcptFiltre].Tag, FilterText = (string)_tab_txt_Filtre[(short)w_intcptFiltre].Valeur };
                    _oXML_Origine.Tableau_Filtres.Add(wf_ParamXMLFiltre);
                    _oXML_Origine.set_Option("Filtre_Actif_" + w_intcptFiltre, _tab_txt_Filtre[(short)w_intcptFiltre].Actif);
                }
                else {
                    _oXML_Origine.set_Option("Filtre_Actif_" + w_intcptFiltre, false);
                }
            }

            _oXML_Origine.set_Option("chk_Non_Planifier", chk_Non_Planifier.Checked);
            _oXML_Origine.set_Option("chk_Planifier", chk_Planifier.Checked);
            _oXML_Origine.set_Option("chk_Terminer", chk_Terminer.Checked);
            _oXML_Origine.set_Option("chk_Date_Fin", chk_DateFin.Checked);
            // An unchecked end date is stored as MaxValue, which f_Positionne_Options shows as
            // MinValue on reload.
            if (chk_DateFin.Checked) {
                _oXML_Origine.set_Option("dte_DateFin", dte_DateFin.BoxDate);
            }
            else {
                _oXML_Origine.set_Option("dte_DateFin", System.DateTime.MaxValue);
            }

            // 1) Ajout des nouveaux champs
            foreach (DataRow w_dtRowRef in _dt_ChampRef.Select("Checked = 1")) {
                dsListeConfig.dtListeChampRow w_dtRowTmp = (dsListeConfig.dtListeChampRow)w_dtRowRef;
                bool wb_blnPresent = false;
                // 1.a) On cherche à voir si la ligne de ref est checké(-> cochée) dans la liste réél
                foreach (claXMLListeParamChamp w_ParamXML_CHamp in _oXML_Origine.Tableau_Champs) {
                    if (string.Compare(w_ParamXML_CHamp.FieldName ?? "", w_dtRowTmp.FieldName ?? "", true) == 0) {
                        // Oui trouvé
                        wb_blnPresent = true;
                        break;
                    }
                }
                // 1.b) Pas trouvé, on ajoute
                if (!wb_blnPresent) {
                    var w_NewCol = new claXMLListeParamChamp { FieldName = w_dtRowTmp.FieldName };
                    _oXML_Origine.Tableau_Champs.Add(w_NewCol);
                }
            }

            int w_shtNbrElem = _oXML_Origine.Tableau_Champs.Count;
            // 2) Suppression des champs
            for (int wi_IndexPlus = 0, wi_Item = w_shtNbrElem - 1; wi_IndexPlus <= wi_Item; wi_IndexPlus++) {
                //3.a) Test si le champs de la tache XML existe dans les references
                if (_dt_ChampRef.Select("Checked = 1" + " AND FieldName=" + SqlTools.PrepareString(_oXML_Origine.Tableau_Champs[wi_IndexPlus].FieldName, true)).Length == 0) {
                    // ' 3.b)Ni trouvé donc on peut effacer la ligne
                    _oXML_Origine.Tableau_Champs.RemoveAt(wi_IndexPlus);
                    wi_IndexPlus -= 1;
                    w_shtNbrElem -= 1;
                }

                if (wi_IndexPlus >= w_shtNbrElem - 1)
                    break;
            }

            // 2) Mise à jour de champs
            foreach (VSDataGridViewColumn w_gridcol in gri_Liste.Columns) {
                foreach (claXMLListeParamChamp w_ParamXML_CHamp in _oXML_Origine.Tableau_Champs) {
                    // 2.a) Test si une ligne de la tache XML existe dans les references
                    dsListeConfig.dtListeChampRow w_dtChampRow = _dt_ChampRef.FindByFieldName(w_ParamXML_CHamp.FieldName);
                    if ((w_dtChampRow != null)) {
                        // 3.a) Si deux trouvés, on met à niveaux les champs de XML
                        if (string.Compare(w_dtChampRow.FieldName ?? "", w_gridcol.DataPropertyName ?? "", true) == 0) {
                            w_ParamXML_CHamp.Width = w_gridcol.Width;
                            w_ParamXML_CHamp.Position = w_gridcol.DisplayIndex;
                            break;
                        }
                    }
                }
            }

            // Sauvegarde la tache sur serveur
            w_XML_Stream.Serialiser(_oXML_Origine);
            // Stored under the same Localiseur_XML key that the constructor reads. Any exception
            // before this point leaves the previously stored string in place.
            _oPlanning.Utilisateur_Courant.SetPreferenceFenetreLocalisateur(eCleSysRegistreUtilisateur_Fenetre_Speciale.Localiseur_XML, w_XML_Stream.String);
        }
        catch (Exception) {
        }

        // Mise à jour de la date dans globalinfo
        if ((_frmMain != null)) {
            // Runs even when saving the configuration failed.
            _frmMain.DateCouranteLocalisateur = dte_DateDebut.BoxDate;
        }
    }

    private bool Configuration_Parse() {
        return true;
    }


    private string Configuration_ToString() {
        return string.Empty;
    }

    private void f_Test_Formulaire_Visible() {
        System.Windows.Forms.Form w_Me_Forms = this;
        // Only the stored position is reset; the form itself is not moved.
        if (!CalreVo.Tools.ScreenExtension.Formulaire_Visible_Ecran(ref w_Me_Forms)) {
            _oPlanning.Utilisateur_Courant.f_Reinitialise_Position_Fenetre_Localisateur();
        }
    }


    //'------------------------------------------------------------------
    //' Private f_Recharge_Grille
    //'------------------------------------------------------------------
    private void f_Recharge_Grille(bool p_blnReset) {
        // The cursor is restored and _blnRecalculerListe is cleared on every path, including
        // failure and exception.
        Cursor = Cursors.WaitCursor;

        try {
            // The grid is detached before the table rows are cleared.
            gri_Liste.Datasource = null;
            if ((_ds_Liste != null)) {
                _ds_Liste.Tables[0].Clear();
            }

            //' Chargement de la liste
            if (!Liste_Charger_Dataset(false, eDemandeRequeteSQL.Tache_Principale_Et_Enfant)) {
                Cursor = Cursors.Default;
                _blnRecalculerListe = false;
                return;
            }

            // Création des colonnes de la grille.
            gri_Liste.Columns.Clear();
            // Columns are rebuilt on each reload, after the data has loaded.
            if (!Grille_Generer_Colonnes()) {
                Cursor = Cursors.Default;
                _blnRecalculerListe = false;
                return;
            }

            // Liaison avec la grille.
            _dv_Liste = new DataView(_ds_Liste.Tables["dt_liste"]);
            // Same order as the default sort: resource order, then task start date.
            _dv_Liste.Sort = "NUM_ORDRE_RESSOURCE ASC , DATE_DEBUT_TACHE ASC";
            gri_Liste.Datasource = _dv_Liste;
            gri_Liste.DataMember = "dt_liste";
            gri_Liste.Refresh();

            // Affichage du nombre d'éléments (mémo si critères ouverts)
            f_Affiche_Nb_Elements();

        }
        catch (Exception ex) {
        }

        Cursor = Cursors.Default;
        _blnRecalculerListe = false;
    }

    //'------------------------------------------------------------------
    //' Private f_Enregistre_Dimensions_Fenetre
    //' Enregistre les dimensions de la fenêtre
    //'------------------------------------------------------------------
    private void f_Enregistre_Dimensions_Fenetre() {
        try {
            // Nothing is written when there is no planning or it is not open. Any exception while
            // writing is discarded.
            if ((_oPlanning != null) && _oPlanning.Est_Ouvert) {
                // 'Enregistrement des dimensions le cas échéant
                if (_blnBasculeVoirPlus) {
                    // When _blnBasculeVoirPlus is true the geometry is also written to the Mini
                    // keys; the main keys below are written in both cases.
                    _oPlanning.Utilisateur_Courant.SetPreferenceFenetreLocalisateur(eCleSysRegistreUtilisateur_Fenetre_Speciale.TopMini, Top);
                    _oPlanning.Utilisateur_Courant.SetPreferenceFenetreLocalisateur(eCleSysRegistreUtilisateur_Fenetre_Speciale.LeftMini, Left);
                    _oPlanning.Utilisateur_Courant.SetPreferenceFenetreLocalisateur(eCleSysRegistreUtilisateur_Fenetre_Speciale.WidthMini, Width);
                    _oPlanning.Utilisateur_Courant.SetPreferenceFenetreLocalisateur(eCleSysRegistreUtilisateur_Fenetre_Speciale.HeightMini, Height);
                }

                // 'Dans tous les cas on mémorise les dimensions et la position du Localisateur
                _oPlanning.Utilisateur_Courant.SetPreferenceFenetreLocalisateur(eCleSysRegistreUtilisateur_Fenetre_Speciale.Top, Top);
                _oPlanning.Utilisateur_Courant.SetPreferenceFenetreLocalisateur(eCleSysRegistreUtilisateur_Fenetre_Speciale.Left, Left);
                _oPlanning.Utilisateur_Courant.SetPreferenceFenetreLocalisateur(eCleSysRegistreUtilisateur_Fenetre_Speciale.Width, Width);
                _oPlanning.Utilisateur_Courant.SetPreferenceFenetreLocalisateur(eCleSysRegistreUtilisateur_Fenetre_Speciale.Height, Height);
            }
        }
        catch (Exception ex) {
        }
    }
}
