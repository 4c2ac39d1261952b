/*
 * Edits one machine resource record in a tabbed form: identity and colour, technical data (work
 * units, default operation, cadence, setup time, waste percentage, automatic calculation, expert
 * constraint formula), up to ten user zones defined in the registry, technical elements, process
 * information and secondary resource needs. The constructor creates a claAppGestionRessource, and
 * Formulaire_Configurer wires the pickers, loads or creates the record, builds the dynamic
 * controls and tabs, then copies the record into the controls. On save,
 * f_Positionne_Donnees_Enregistrement copies the controls back and the gestion object validates
 * them. For scheduling plans, saving then recomputes the durations of this machine's future tasks.
 * The flags _FormulaireCharge and _blnchargementFormulaire keep control events from writing to the
 * record while it is being loaded.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using CalreVo.Controls;
using CalreVo.Kernel;
using DirectPlanning.AppLayer;

namespace DirectPlanning.WinLayer
{
    public partial class frmDetailRessource
    {
        #region Variables

        private bool _FormulaireModifie;

        /// <summary>
        /// Palette handed to the colour picker and to the detail forms opened from this one. The
        /// initializer keeps it non-null even when the parameterless constructor is used; the main
        /// constructor replaces it with the caller's palette, cast to claPaletteDP.
        /// </summary>
        private claPaletteDP _oPalette = new claPaletteDP();
        private AppLayer.claAppDonnee _AppDonnee;

        /// <summary>
        /// Reference colour for the colour box's second right button. White means no reference yet,
        /// so the next click takes the next free colour from ClasseGestion. Any other value is the
        /// colour that the button restores. Formulaire_Saisie_Initialiser sets it from the new
        /// record; Formulaire_Saisie_Charger resets it to White.
        /// </summary>
        private Color _Couleur_Initiale = Color.White;

        /// <summary>
        /// Group code imposed by the caller; empty means none. Formulaire_Configurer blanks it when
        /// GROUPE_RESSOURCE has no such code, and in Ajout mode it is preset into txt_Section
        /// before the blank record is initialised.
        /// </summary>
        private string _Cod_Groupe_Ressource_Force = "";
        private string _Lib_Groupe_Ressource_Force = "";

        private dsUniteOeuvre.UNITE_OEUVREDataTable _dt_UniteOeuvre = new dsUniteOeuvre.UNITE_OEUVREDataTable();

        // Hauteur de l'onglet de saisie des paramètres
        private int _intHauteurParam;

        // Définit si la ressource utilisée dans l'activité par défaut
        private bool _blnActiviteRessource;

        /// <summary>
        /// Cadence read from the record when it is loaded. Formulaire_Saisie_Enregistrer compares
        /// it with the saved cadence to tell whether the user changed it, and uses it to decide
        /// which task passage durations still follow the machine cadence.
        /// </summary>
        private int _intOldCadence;
        /// <summary>
        /// Id of the chosen expert constraint formula. It is -1 after construction, is set to the
        /// record's id or to 0 when the data is shown, and is -1 when the picker is cancelled on
        /// activation or closed with nothing chosen. f_Controle_Modification compares it with the
        /// record.
        /// </summary>
        private int _intIdMethodeContrainte;

        /// <summary>
        /// True from construction until f_Positionne_Donnees_Formulaire finishes. While it is set,
        /// Changement_CodePicker ignores events from the parameter zones, so putting the stored
        /// values into the zones does not write them back into the gestion object.
        /// </summary>
        private bool _blnchargementFormulaire;

        /// <summary>
        /// Shared tooltip component; only the colour box gets a tip from it, in
        /// Formulaire_Localiser.
        /// </summary>
        private ToolTip _ToolTip = new ToolTip();
        #endregion

        #region Propriétés
        /// <summary>
        /// Must be set before Formulaire_Configurer is called, because that method checks the code
        /// against GROUPE_RESSOURCE and the Ajout path copies it into the section picker.
        /// </summary>
        public string Cod_Groupe_Ressource_Force
        {
            get
            {
                return _Cod_Groupe_Ressource_Force;
            }
            set
            {
                _Cod_Groupe_Ressource_Force = value;
            }
        }

        /// <summary>
        /// Typed view of the base class's _oClassGestion. Formulaire_Saisie_Charger replaces that
        /// field with a freshly loaded instance, so every read through this property sees the
        /// current record. The cast throws InvalidCastException if the field holds another type.
        /// </summary>
        public claAppGestionRessource ClasseGestion
        {
            get
            {
                return (claAppGestionRessource)_oClassGestion;
            }
        }

        #endregion

        #region Constructeur
        /// <summary>
        /// Builds the controls only. No planning, bag or gestion object is set, and the loading
        /// flag is raised so zone events stay ignored.
        /// </summary>
        public frmDetailRessource()
        {
            InitializeComponent();
            _blnchargementFormulaire = true;
        }

        /// <summary>
        /// Main constructor. It creates the gestion object before the controls exist, then fills
        /// the window title and the code column name that the base form uses.
        /// </summary>
        public frmDetailRessource(claBag p_oBag, AppLayer.ClaAppPlanning p_oPlanning, frmAdvListeRoot p_frmListeParent, CalreVo.Kernel.claPalette p_oPalette)
            : base(p_oBag, p_oPlanning, p_frmListeParent)
        {
            // A null palette falls back to a new default palette. Any other palette must be a
            // claPaletteDP, or the cast throws.
            if (p_oPalette == null)
            {
                _oPalette = new claPaletteDP();
            }
            else
            {
                _oPalette = (claPaletteDP)p_oPalette;
            }

            _oClassGestion = new claAppGestionRessource(p_oBag, p_oPlanning);

            // Copies the planning's work unit rows into the activity dataset's UNITE_OEUVRE table.
            // With preserveChanges set to false, incoming rows overwrite rows that have the same
            // key.
            _oPlanning.dsActivite.UNITE_OEUVRE.Merge(_oPlanning.dsUniteOeuvre.UNITE_OEUVRE, false);

            InitializeComponent();

            // The base form identifies records through this column name, COD_RESSOURCE here.
            _strNomChampCode = _oPlanning.dsRessource.RESSOURCE.COD_RESSOURCEColumn.ColumnName;

            // In service mode the machine's display name comes from the registry zone defaults;
            // otherwise it is the localised word for machines.
            if (_oPlanning.Mode_Service)
            {
                _strTitreFenetre = (string)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.SC_General_ZonesDefaut, eCleSysRegistre_Ressource.Ressource_Nom_machine);
            }
            else
            {
                _strTitreFenetre = _oBag.Local.GetText(Asy.Id_Res, "_#1541", "Machines");
            }

            // -1 marks that no formula has been chosen yet. f_Positionne_Donnees_Formulaire
            // replaces it once a record is shown.
            _intIdMethodeContrainte = -1;

            _blnchargementFormulaire = true;
        }

        /// <summary>
        /// Detaches the handlers that were attached to the parameter zones and to the need controls
        /// when they were created, so those dynamic controls no longer call into the closed form.
        /// </summary>
        private void frmDetailRessource_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.f_Deconnecter_Zones_Parametrables();
            f_Deconnecter_Controle_Besoin();
        }

        #endregion

        #region Actions Formulaire
        /// <summary>
        /// Sets every label and tab caption from the localisation resources. Formulaire_Configurer
        /// calls it after the pickers are wired and before the record is loaded. In service mode
        /// the code, group and label captions come from registry entries instead of fixed texts.
        /// </summary>
        protected override void Formulaire_Localiser()
        {
            base.Formulaire_Localiser();

            if (!_oPlanning.Mode_Service)
            {
                ong_General.Text = _oLocal.GetText(Asy.Id_Res, "_#1327", "Machine");
            }
            else
            {
                _oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.SC_General_ZonesDefaut, eCleSysRegistre_Ressource.Ressource_Nom_machine);
            }
            txt_Note.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#1378", "Notes");
            ong_Memo.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1378", "Notes");
            ong_Param.Text = _oLocal.GetText(Asy.Id_Res, "_#1062", "Eléments techniques");
            ong_RS.Text = _oBag.Local.GetText(Asy.Id_Res, "_#4151", "Besoins");
            txt_Couleur.LabelText = _oLocal.GetText(Asy.Id_Res, "_#0677", "Couleur");
            txt_Cadence.LabelText = _oLocal.GetText(Asy.Id_Res, "_#1779", "Cadence moyenne");
            txt_Duree_Reglage.LabelText = _oLocal.GetText(Asy.Id_Res, "_#1780", "Durée moyenne de réglage");
            txt_Cod_Operation_Def.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#1781", "Opération par défaut");
            txt_Cod_Unite_Oeuvre_Prod.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#3676", "Unité d'oeuvre de la quantité à produire");
            txt_Cod_Unite_Oeuvre_Oper.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#3677", "Unité d'oeuvre de la quantité opératoire");
            txt_Cod_Unite_Oeuvre_Cad.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#3678", "Unité d'oeuvre de saisie de la cadence");
            txt_Pourcent_Gache.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#3679", "Gâche variable par défaut");
            chk_Calcul_Automatique.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#3680", "Activer le calcul automatique des durées pour cette machine");
            // Code and label lengths are enforced again here as 50 and 200 characters, the same
            // limits the designer sets.
            txt_Cod.MaxLength = 50;
            txt_Lib.MaxLength = 200;
            // The window title is recomputed on every localisation, from the same sources the
            // constructor used.
            if (_oPlanning.Mode_Service)
            {
                _strTitreFenetre = (string)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.SC_General_ZonesDefaut, eCleSysRegistre_Ressource.Ressource_Nom_machine);
                txt_Cod.LabelText = (string)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.SC_General_ZonesDefaut, eCleSysRegistre_Ressource.Ressource_Intitule_code);
                txt_Section.LabelText = (string)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.SC_General_ZonesDefaut, eCleSysRegistre_Ressource.Ressource_Intitule_famille);
                txt_Lib.LabelText = (string)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.SC_General_ZonesDefaut, eCleSysRegistre_Ressource.Ressource_Intitule_libelle);
            }
            else
            {
                _strTitreFenetre = _oLocal.GetText(Asy.Id_Res, "_#1327", "Machine");
                txt_Cod.LabelText = _oLocal.GetText(Asy.Id_Res, "_#1741", "Code machine");
                txt_Section.LabelText = _oLocal.GetText(Asy.Id_Res, "_#0196", "Section"); // Code_Groupe_Machine
                txt_Lib.LabelText = _oLocal.GetText(Asy.Id_Res, "_#1742", "Libellé machine");
            }


            // The same text is set both as a standard tooltip and as the box's own tooltip text.
            _ToolTip.SetToolTip(txt_Couleur, _oBag.Local.GetText(Asy.Id_Res, "_#1561", "Gestion des couleurs : Sélection par picker ou première couleur disponible"));
            txt_Couleur.ToolTipTexte = _oBag.Local.GetText(Asy.Id_Res, "_#1561", "Gestion des couleurs : Sélection par picker ou première couleur disponible");

            ln_Donnees_Technique.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1782", "Données techniques");
            ln_Zones_Param.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1676", "Données complémentaires");
            lbl_Element_technique.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1784", "Veuillez décocher les éléments techniques qui n'ont pas d'intérêt ou pas de sens pour cette machine :");

            // The main window localises the note pad's own toolbar and menus.
            frmMain.DefInstance.WinMain.Localiser_NotePad(txt_Note);
            lbl_desc_InfosProcess.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3681", "Veuillez cocher les informations process que vous voulez voir apparaître pour cette machine :");

            chk_Expert_Contrainte.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#3873", "Activer les contraintes techniques :");

            lbl_DescBesoins.Text = _oBag.Local.GetText(Asy.Id_Res, "_#4182", "Veuillez cocher les besoins à associer à cette machine et indiquez leur valeur par défaut :");
        }

        /// <summary>
        /// Sets up pickers, labels and the record for the mode, then builds the dynamic zones and
        /// tabs and fills the form. Returns false only when the record to load could not be loaded
        /// or the blank record could not be added.
        /// </summary>
        public override bool Formulaire_Configurer(eModeSaisie p_Mode, object p_CodeDonnee = null)
        {
            // The base configuration runs first so that the mode and base fields are set before
            // anything here reads them.
            base.Formulaire_Configurer(p_Mode, p_CodeDonnee);

            // A forced group code is only kept if the group exists; its label is stored when it is
            // found.
            if (_Cod_Groupe_Ressource_Force.Length > 0)
            {
                dsGroupeRessource0.GROUPE_RESSOURCERow r = _oPlanning.dsGroupeRessource.GROUPE_RESSOURCE.FindByCOD_GROUPE_RESSOURCE(_Cod_Groupe_Ressource_Force);
                if (r == null)
                {
                    _Cod_Groupe_Ressource_Force = "";
                }
                else
                {
                    _Lib_Groupe_Ressource_Force = r.LIB_GROUPE_RESSOURCE;
                }
            }

            // Configuration des saisies UO sur zones picker
            txt_Cod_Unite_Oeuvre_Prod.Source = _oPlanning.dsUniteOeuvre;
            txt_Cod_Unite_Oeuvre_Prod.Table = _oPlanning.dsUniteOeuvre.UNITE_OEUVRE.TableName;
            txt_Cod_Unite_Oeuvre_Prod.Colonne_Code = _oPlanning.dsUniteOeuvre.UNITE_OEUVRE.COD_UNITE_OEUVREColumn.ColumnName;
            txt_Cod_Unite_Oeuvre_Prod.Colonne_Libelle = _oPlanning.dsUniteOeuvre.UNITE_OEUVRE.LIB_UNITE_OEUVREColumn.ColumnName;
            // Each picker gets its own frmPickerCodeLib instance bound to the bag. The three work
            // unit pickers share the same table and columns and differ only in the field they
            // fill.
            txt_Cod_Unite_Oeuvre_Prod.Picker = new frmPickerCodeLib(_oBag);
            txt_Cod_Unite_Oeuvre_Prod.TitrePicker = _oBag.Local.GetText(Asy.Id_Res, "_#3682", "Sélection d'une unité d'oeuvre");

            txt_Cod_Unite_Oeuvre_Oper.Source = _oPlanning.dsUniteOeuvre;
            txt_Cod_Unite_Oeuvre_Oper.Table = _oPlanning.dsUniteOeuvre.UNITE_OEUVRE.TableName;
            txt_Cod_Unite_Oeuvre_Oper.Colonne_Code = _oPlanning.dsUniteOeuvre.UNITE_OEUVRE.COD_UNITE_OEUVREColumn.ColumnName;
            txt_Cod_Unite_Oeuvre_Oper.Colonne_Libelle = _oPlanning.dsUniteOeuvre.UNITE_OEUVRE.LIB_UNITE_OEUVREColumn.ColumnName;
            txt_Cod_Unite_Oeuvre_Oper.Picker = new frmPickerCodeLib(_oBag);
            txt_Cod_Unite_Oeuvre_Oper.TitrePicker = _oBag.Local.GetText(Asy.Id_Res, "_#3682", "Sélection d'une unité d'oeuvre");

            txt_Cod_Unite_Oeuvre_Cad.Source = _oPlanning.dsUniteOeuvre;
            txt_Cod_Unite_Oeuvre_Cad.Table = _oPlanning.dsUniteOeuvre.UNITE_OEUVRE.TableName;
            txt_Cod_Unite_Oeuvre_Cad.Colonne_Code = _oPlanning.dsUniteOeuvre.UNITE_OEUVRE.COD_UNITE_OEUVREColumn.ColumnName;
            txt_Cod_Unite_Oeuvre_Cad.Colonne_Libelle = _oPlanning.dsUniteOeuvre.UNITE_OEUVRE.LIB_UNITE_OEUVREColumn.ColumnName;
            txt_Cod_Unite_Oeuvre_Cad.Picker = new frmPickerCodeLib(_oBag);
            txt_Cod_Unite_Oeuvre_Cad.TitrePicker = _oBag.Local.GetText(Asy.Id_Res, "_#3682", "Sélection d'une unité d'oeuvre");

            // The default operation picker lists activities, not work units.
            txt_Cod_Operation_Def.Source = _oPlanning.dsActivite;
            txt_Cod_Operation_Def.Table = _oPlanning.dsActivite.ACTIVITE.TableName;
            txt_Cod_Operation_Def.Colonne_Code = _oPlanning.dsActivite.ACTIVITE.COD_ACTIVITEColumn.ColumnName;
            txt_Cod_Operation_Def.Colonne_Libelle = _oPlanning.dsActivite.ACTIVITE.LIB_ACTIVITEColumn.ColumnName;
            txt_Cod_Operation_Def.Picker = new frmPickerCodeLib(_oBag);
            txt_Cod_Operation_Def.TitrePicker = _oBag.Local.GetText(Asy.Id_Res, "_#1788", "Sélection d'une opération");

            txt_Section.Source = _oPlanning.dsGroupeRessource;
            txt_Section.Table = _oPlanning.dsGroupeRessource.GROUPE_RESSOURCE.TableName;
            txt_Section.Colonne_Code = _oPlanning.dsGroupeRessource.GROUPE_RESSOURCE.COD_GROUPE_RESSOURCEColumn.ColumnName;
            txt_Section.Colonne_Libelle = _oPlanning.dsGroupeRessource.GROUPE_RESSOURCE.LIB_GROUPE_RESSOURCEColumn.ColumnName;
            txt_Section.Picker = new frmPickerCodeLib(_oBag);
            txt_Section.TitrePicker = _oBag.Local.GetText(Asy.Id_Res, "_#1787", "Sélection d'une section");

            // Repositionnement des boutons de commande
            btn_Annuler.Left = pan_Bas.Width - btn_Annuler.Width - 12;
            // Buttons are aligned from the right edge of the bottom panel: Annuler 12 pixels in,
            // then OK and Suivant each 7 pixels further left. With a 611-pixel panel and 75-pixel
            // buttons, Annuler.Left is 611 - 75 - 12 = 524, OK.Left is 524 - 75 - 7 = 442, and
            // Suivant.Left is 442 - 75 - 7 = 360.
            btn_OK.Left = btn_Annuler.Left - btn_OK.Width - 7;
            btn_Suivant.Left = btn_OK.Left - btn_Suivant.Width - 7;

            // Affiche les libellés des contrôles
            this.Formulaire_Localiser();

            // Ajout starts a blank record, Duplication copies the given code, and other modes load
            // the record with that code.
            if (p_Mode == eModeSaisie.Ajout)
            {
                // Formulaire_Saisie_Initialiser closes the form when the blank record cannot be
                // added; EstCharger then stays false and configuration stops here.
                Formulaire_Saisie_Initialiser_Ouverture();

                if (!_oClassGestion.EstCharger)
                {
                    return false;
                }
            }
            else if (p_Mode == eModeSaisie.Duplication)
            {
                Formulaire_Saisie_Dupliquer((string)p_CodeDonnee);
            }
            else
            {
                // Charger l'entité sur le formulaire
                Formulaire_Saisie_Charger(p_CodeDonnee);

                // A load that failed (factory error or null code) leaves EstCharger false and
                // stops configuration before any dynamic control is built.
                if (!_oClassGestion.EstCharger)
                {
                    return false;
                }
            }

            // Ajout des zones de paramétrage
            this.f_Ajoute_Zones_Parametrables_Entites_Process();

            // Ajout des éléments techniques
            this.f_Formulaire_Charge_Ressource_Elements_Technique();

            // Affiche ou pas l'onglet des éléments techniques s'il y en a
            // Par défaut, l'onglet principal et l'onglet des notes sont activés
            TabControl.TabPageCollection tabPages = ongr_Ressource.TabPages;
            // Tabs are rebuilt from scratch on each configuration. General and Notes are always
            // present. Outside service mode, technical elements and process information are added
            // only when their panels received at least one check box, and the needs tab only when
            // the planning allows needs and resources.
            tabPages.Clear();
            tabPages.Add(this.ong_General);
            tabPages.Add(this.ong_Memo);

            // Gestion du chargement des onglets en fonction de certains paramètres.
            if (!_oPlanning.Mode_Service)
            {
                // il n'y a pas d'éléments techniques ou d'infos process qui apparaissent pas avec le service standard
                if (this.flp_Element_technique.Controls.Count > 0)
                {
                    tabPages.Add(this.ong_Param);
                }
                if (this.flp_InfosProcess.Controls.Count > 0)
                {
                    tabPages.Add(this.ong_InfosProcess);
                }

                if (_oPlanning.AutoriseBesoinsEtRessources())
                {
                    tabPages.Add(this.ong_RS);
                }
            }

            // Positionne les données dans le formulaire
            this.f_Positionne_Donnees_Formulaire();

            // By now f_Positionne_Donnees_Formulaire has run again after the zones and check boxes
            // exist. In load mode it already ran once inside Formulaire_Saisie_Charger while the
            // panels were still empty, so this second pass is the one that fills them.
            // Formulaire_Agencer then runs after Formulaire_Agencer_Activite, so its read-only
            // rules for cadence and setup time prevail.
            this.Formulaire_Agencer_Activite();

            // A non-empty note turns the Notes tab into its alert state, so the user sees that the
            // machine has notes.
            if (!string.IsNullOrEmpty(txt_Note.BoxText))
            {
                ong_Memo.TabState = VSCustomTabPage.eTabState.Alert;
            }

            this.Formulaire_Agencer();

            // Indique que le formulaire est chargé
            _FormulaireCharge = true;

            // Focus goes to the code when it is editable (Ajout or Duplication) and to the label
            // otherwise. The disposed check covers a form that was closed during loading.
            if (!IsDisposed)
            {
                if (!txt_Cod.ReadOnly)
                {
                    ActiveControl = txt_Cod;
                }
                else
                {
                    ActiveControl = txt_Lib;
                }
            }

            return true;
        }

        private void Formulaire_Charger_ComboBox()
        {
            dsUniteOeuvre.UNITE_OEUVRERow r;

            r = _dt_UniteOeuvre.InitNewRow("0");
            r.LIB_UNITE_OEUVRE = _oLocal.GetText(Asy.Id_Res, "_#1769", "<Non renseigné>");
            _dt_UniteOeuvre.AddUNITE_OEUVRERow(r);

            // Crée une copie du dataTable UNITE_OEUVREDataTable
            foreach (DataRow rowTemp in _oPlanning.dsUniteOeuvre.UNITE_OEUVRE.Select("", _oPlanning.dsUniteOeuvre.UNITE_OEUVRE.LIB_UNITE_OEUVREColumn.ColumnName, DataViewRowState.CurrentRows))
            {
                r = (dsUniteOeuvre.UNITE_OEUVRERow)rowTemp;

                _dt_UniteOeuvre.ImportRow(r);
            }
        }

        /// <summary>
        /// Applies the read-only rules for the current mode and the technical data. Event handlers
        /// call it again after each technical change, so it must stay free of side effects on the
        /// record.
        /// </summary>
        protected override void Formulaire_Agencer()
        {
            // The code can only be typed in Ajout and Duplication mode.
            txt_Cod.ReadOnly = (_ModeSaisie != eModeSaisie.Ajout) && (_ModeSaisie != eModeSaisie.Duplication);
            // In Consultation mode the identity fields, the note and both colour buttons are
            // locked. Other modes leave their state as it was.
            if (_ModeSaisie == eModeSaisie.Consultation)
            {
                txt_Lib.ReadOnly = true;
                txt_Note.ReadOnly = true;
                txt_Couleur.RbtnEnabled = false;
                txt_Couleur.Rbtn2Enabled = false;
                txt_Section.ReadOnly = true;
            }

            // Without a unit to produce, automatic calculation and the default operation cannot be
            // edited, whatever the mode.
            if (ClasseGestion.Code_Unite_Oeuvre_A_Produire.Trim().Length == 0)
            {
                chk_Calcul_Automatique.ReadOnly = true;
                txt_Cod_Operation_Def.ReadOnly = true;
            }
            else
            {
                chk_Calcul_Automatique.ReadOnly = false;
                txt_Cod_Operation_Def.ReadOnly = false;
            }
            // The five technical fields are locked while automatic calculation is unchecked, and
            // always in Consultation mode.
            txt_Cod_Unite_Oeuvre_Oper.ReadOnly = !chk_Calcul_Automatique.Checked || _ModeSaisie == eModeSaisie.Consultation;
            txt_Cod_Unite_Oeuvre_Cad.ReadOnly = !chk_Calcul_Automatique.Checked || _ModeSaisie == eModeSaisie.Consultation;
            txt_Duree_Reglage.ReadOnly = !chk_Calcul_Automatique.Checked || _ModeSaisie == eModeSaisie.Consultation;
            txt_Cadence.ReadOnly = !chk_Calcul_Automatique.Checked || _ModeSaisie == eModeSaisie.Consultation;
            txt_Pourcent_Gache.ReadOnly = !chk_Calcul_Automatique.Checked || _ModeSaisie == eModeSaisie.Consultation;

            // The cadence unit label is the cadence work unit's label followed by " / h", for
            // example "Pièces / h". It is empty when no cadence unit is set.
            if (ClasseGestion.Code_Unite_Oeuvre_Cadence.Trim().Length > 0)
            {
                txt_Cadence.LabelUnite = txt_Cod_Unite_Oeuvre_Cad.GetLibelle() + " / h";
            }
            else
            {
                txt_Cadence.LabelUnite = string.Empty;
            }

            // Keeps the formula box buttons in step with the check box. The disabling path also
            // clears the box and unchecks the check box.
            if (chk_Expert_Contrainte.Checked)
            {
                this.f_Active_Saisie_Formule_Contrainte();
            }
            else
            {
                this.f_Desactive_Saisie_Formule_Contrainte();
            }
        }

        // routine permettant de créer dynamiquement les zones de paramétrage propre à l'entite
        private void f_Ajoute_Zones_Parametrables_Entites_Process()
        {
            // Reads up to ten name/type pairs from the registry zone defaults. Only zones with a
            // non-blank name get a control, and they are stacked in the order found. For example,
            // if only zones 2 and 5 are named, zone 2 goes in row 1 at top 26 and zone 5 in row 2
            // at top 52.
            int li_Compteur = 0;

            li_Compteur = 0;
            string lib = "";
            eNumTypeZone typeZone = eNumTypeZone.DEFAUT;
            int i = 1;
            lib = "";
            while (i <= 10)
            {
                switch (i)
                {
                    case 1:
                        lib = (string)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.SC_General_ZonesDefaut, eCleSysRegistre_Ressource.Ressource_Nom_zone_utilisateur1);
                        // The registry returns the type boxed as a long. It is unboxed to long and
                        // then narrowed, so any other boxed type throws InvalidCastException.
                        typeZone = (eNumTypeZone)(int)(long)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.SC_General_ZonesDefaut, eCleSysRegistre_Ressource.Ressource_Type_zone_utilisateur1);
                        break;
                    case 2:
                        lib = (string)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.SC_General_ZonesDefaut, eCleSysRegistre_Ressource.Ressource_Nom_zone_utilisateur2);
                        typeZone = (eNumTypeZone)(int)(long)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.SC_General_ZonesDefaut, eCleSysRegistre_Ressource.Ressource_Type_zone_utilisateur2);
                        break;
                    case 3:
                        lib = (string)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.SC_General_ZonesDefaut, eCleSysRegistre_Ressource.Ressource_Nom_zone_utilisateur3);
                        typeZone = (eNumTypeZone)(int)(long)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.SC_General_ZonesDefaut, eCleSysRegistre_Ressource.Ressource_Type_zone_utilisateur3);
                        break;
                    case 4:
                        lib = (string)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.SC_General_ZonesDefaut, eCleSysRegistre_Ressource.Ressource_Nom_zone_utilisateur4);
                        typeZone = (eNumTypeZone)(int)(long)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.SC_General_ZonesDefaut, eCleSysRegistre_Ressource.Ressource_Type_zone_utilisateur4);
                        break;
                    case 5:
                        lib = (string)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.SC_General_ZonesDefaut, eCleSysRegistre_Ressource.Ressource_Nom_zone_utilisateur5);
                        typeZone = (eNumTypeZone)(int)(long)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.SC_General_ZonesDefaut, eCleSysRegistre_Ressource.Ressource_Type_zone_utilisateur5);
                        break;
                    case 6:
                        lib = (string)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.SC_General_ZonesDefaut, eCleSysRegistre_Ressource.Ressource_Nom_zone_utilisateur6);
                        typeZone = (eNumTypeZone)(int)(long)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.SC_General_ZonesDefaut, eCleSysRegistre_Ressource.Ressource_Type_zone_utilisateur6);
                        break;
                    case 7:
                        lib = (string)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.SC_General_ZonesDefaut, eCleSysRegistre_Ressource.Ressource_Nom_zone_utilisateur7);
                        typeZone = (eNumTypeZone)(int)(long)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.SC_General_ZonesDefaut, eCleSysRegistre_Ressource.Ressource_Type_zone_utilisateur7);
                        break;
                    case 8:
                        lib = (string)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.SC_General_ZonesDefaut, eCleSysRegistre_Ressource.Ressource_Nom_zone_utilisateur8);
                        typeZone = (eNumTypeZone)(int)(long)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.SC_General_ZonesDefaut, eCleSysRegistre_Ressource.Ressource_Type_zone_utilisateur8);
                        break;
                    case 9:
                        lib = (string)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.SC_General_ZonesDefaut, eCleSysRegistre_Ressource.Ressource_Nom_zone_utilisateur9);
                        typeZone = (eNumTypeZone)(int)(long)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.SC_General_ZonesDefaut, eCleSysRegistre_Ressource.Ressource_Type_zone_utilisateur9);
                        break;
                    case 10:
                        lib = (string)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.SC_General_ZonesDefaut, eCleSysRegistre_Ressource.Ressource_Nom_zone_utilisateur10);
                        typeZone = (eNumTypeZone)(int)(long)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.SC_General_ZonesDefaut, eCleSysRegistre_Ressource.Ressource_Type_zone_utilisateur10);
                        break;
                }
                if (lib.Trim().Length > 0)
                {
                    li_Compteur += 1;
                    this.f_Formulaire_Ajouter_TextBox_LibParam(i, li_Compteur, lib.Trim(), typeZone);
                }
                i += 1;
            }
            // With no named zone, the whole complementary data panel is hidden.
            if (li_Compteur == 0)
            {
                pnl_Zones_Param.Visible = false;
            }

            // On augmente la hauteur du panel pour éviter
            // que le dernier paramètre ne soit coupé par le bas (routine f_Formulaire_Ajouter_TextBox_LibParam)
            _intHauteurParam += 20;

            // Calcule la hauteur minimum de la fenêtre
            int hauteur =
              21 +
              this.ongr_Ressource.ItemSize.Height +
              this.pnl_General.Height + (_oPlanning.Mode_Service ? 0 : this.pnl_Donnees_Technique.Height) +
              this._intHauteurParam +
              this.pan_Bas.Height + 10;

            // Si la hauteur de l'onglet des paramètres est supérieure à la hauteur min associée,
            // on augmente la hauteur du formulaire
            if (hauteur > this.Height)
            {
                // The form only grows, never shrinks. Example outside service mode with two zones:
                // 21 + 18 (tab height) + 109 (general panel) + 261 (technical panel) + 98 (78 for
                // the zones plus 20) + 36 (bottom panel) + 10 gives 553. Service mode leaves out
                // the 261 of the technical panel.
                this.Height = hauteur;
            }

            // Ajoute les zones des éléments techniques
            this.f_Formulaire_Ajouter_Elements_Technique();

            // Ajoute les zones des paramètres pour les informations process
            this.f_Formulaire_Ajouter_checkbox_Infos_Process();
        }

        // Agence la saisie de la cadence suivant l'unité d'oeuvre de cadence
        private void Formulaire_Agencer_Activite()
        {
            // A blank or whitespace-only cadence code counts as no cadence unit: the unit label is
            // cleared and cadence and setup time are locked.
            if (string.IsNullOrWhiteSpace(txt_Cod_Unite_Oeuvre_Cad.GetCode()))
            {
                txt_Cadence.LabelUnite = "";
                txt_Cadence.ReadOnly = true;
                txt_Duree_Reglage.ReadOnly = true;
            }
            else
            {
                // For example, a cadence unit labelled "Pièces" gives the localised "Pièces /
                // heure".
                txt_Cadence.LabelUnite = txt_Cod_Unite_Oeuvre_Cad.GetLibelle() + " / " + _oLocal.GetText(Asy.Id_Res, "_#1785", "heure");
                txt_Cadence.ReadOnly = false;
                txt_Duree_Reglage.ReadOnly = false;
            }
        }


        /// <summary>
        /// p_NumParam is the registry zone number (1 to 10). It names the control and links it to
        /// DONNEE_PARAM in the record. p_NumPanel is the display row, counted only over the named
        /// zones, and it sets the vertical position.
        /// </summary>
        private void f_Formulaire_Ajouter_TextBox_LibParam(int p_NumParam, int p_NumPanel, string p_Label, eNumTypeZone p_typeZone)
        {
            ctlSaisieZoneParametrable ctlSaisieZoneParametrable = new ctlSaisieZoneParametrable(_oBag, ref _oPlanning);

            // A control already present under the same zone name is left as it is, so repeated
            // configuration adds no duplicates.
            if (pnl_Zones_Param.Controls.Find("ctlSaisieZoneParametrable_" + p_NumParam.ToString(), true).Length != 0)
            {
                return;
            }

            ctlSaisieZoneParametrable.Name = "ctlSaisieZoneParametrable_" + p_NumParam.ToString();

            ctlSaisieZoneParametrable.PaysTelephone = (string)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.Saisie, eCleSysRegistre_General.Pays_Telephone);
            ctlSaisieZoneParametrable.Type = p_typeZone;
            ctlSaisieZoneParametrable.Numero_Zone = p_NumParam;
            // Rows are 26 pixels apart and each control is 21 high. Row 3, for example, sits at
            // top 78. The control takes the label box's left edge and width so that the zones line
            // up with the general fields.
            ctlSaisieZoneParametrable.Top = p_NumPanel * 26;
            ctlSaisieZoneParametrable.Height = 21;
            ctlSaisieZoneParametrable.Visible = true;
            ctlSaisieZoneParametrable.Label = p_Label;
            ctlSaisieZoneParametrable.Left = txt_Lib.Left;
            ctlSaisieZoneParametrable.PositionGauche = 243;
            ctlSaisieZoneParametrable.Width = txt_Lib.Width;
            ctlSaisieZoneParametrable.ContexteExecution = DirectPlanning.eContexteExecution.Saisie;
            ctlSaisieZoneParametrable.ElementContexte = (claAppGestionRessource)_oClassGestion;
            ctlSaisieZoneParametrable.ElementContextePrecedent = null;

            // Calculation-method zones are widened by 30 pixels, and thousand-separated integers
            // are raised by one pixel.
            claTypeParamComplexe typeMachine = new claTypeParamComplexe((long)p_typeZone);

            if (typeMachine.TypeZone == DirectPlanning.eNumTypeZone.METHODECALCUL)
            {
                ctlSaisieZoneParametrable.Width += 30;
            }
            else if (typeMachine.TypeZone == DirectPlanning.eNumTypeZone.ThousandSeparatedInteger)
            {
                ctlSaisieZoneParametrable.Top -= 1;
            }

            pnl_Zones_Param.Controls.Add(ctlSaisieZoneParametrable);

            // Ajuste la hauteur du panel contenant les zones de paramétrage
            pnl_Zones_Param.Height = (p_NumPanel + 1) * 26;

            // Mise à jour de la hauteur du panel pour calculer la hauteur du formulaire
            _intHauteurParam = (p_NumPanel + 1) * 26;

            // Ajoute les événements spécifiques aux contrôles
            ctlSaisieZoneParametrable.Affiche_Information_Parametre += f_Affiche_Information_Parametre;
            // Both validation and a picker change go to Changement_CodePicker, which pushes the
            // zone value into the gestion object as soon as loading is over.
            ctlSaisieZoneParametrable.Validated += Changement_CodePicker;
            ctlSaisieZoneParametrable.Changement_CodePicker += Changement_CodePicker;

            if (_ModeSaisie == eModeSaisie.Consultation)
            {
                ctlSaisieZoneParametrable.LectureSeule = true;
            }
        }


        /// <summary>
        /// Opens the reference data detail for the clicked zone, and only when that zone is a
        /// calculation method. The detail form is built and disposed whatever the zone type. After
        /// an OK, the zone is redrawn and focus moves to the next control.
        /// </summary>
        private void f_Affiche_Information_Parametre(object sender, EventArgs e)
        {
            frmDetailDonneeRef frm = new frmDetailDonneeRef(_oBag, _oPlanning, null, new claPaletteDP());

            // Affiche le formulaire associé à la zone cliquée
            ctlSaisieZoneParametrable ctlSaisieZoneParametrable = (ctlSaisieZoneParametrable)sender;

            if (ctlSaisieZoneParametrable.Type == eNumTypeZone.METHODECALCUL)
            {
                frm.Formulaire_Configurer(_ModeSaisie, ctlSaisieZoneParametrable.NumeroDonnee, ctlSaisieZoneParametrable.ToString());
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    ctlSaisieZoneParametrable.Refresh();
                    this.Select(true, true);
                }
            }

            frm.Dispose();
        }


        /// <summary>
        /// Only controls whose exact type is ctlSaisieZoneParametrable are handled. Exceptions
        /// while detaching are swallowed so that closing always completes.
        /// </summary>
        private void f_Deconnecter_Zones_Parametrables()
        {
            ctlSaisieZoneParametrable ctl;

            foreach (Control control in pnl_Zones_Param.Controls)
            {
                if (control.GetType() == typeof(ctlSaisieZoneParametrable))
                {
                    ctl = (ctlSaisieZoneParametrable)control;
                    try
                    {
                        ctl.Affiche_Information_Parametre -= f_Affiche_Information_Parametre;
                        ctl.Validated -= Changement_CodePicker;
                        ctl.Changement_CodePicker -= Changement_CodePicker;
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Detaches the reorder handler from every need control; errors are ignored for the same
        /// reason as for the zones.
        /// </summary>
        private void f_Deconnecter_Controle_Besoin()
        {
            ctlRessourceBesoin ctl;

            foreach (Control control in flp_Besoins.Controls)
            {
                if (control.GetType() == typeof(ctlRessourceBesoin))
                {
                    ctl = (ctlRessourceBesoin)control;
                    try
                    {
                        ctl.Actualiser_Liste -= f_Actualise_Liste_Besoin;
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Adds one check box per configured technical element, sorted by NUM_ELEMENT_TECHNIQUE.
        /// Each box starts checked, keeps the element number in Tag, and gets a flow break so it
        /// sits on its own line. In Consultation mode boxes are disabled and get no handler;
        /// otherwise unchecking is routed through Element_Technique_CheckChanged.
        /// </summary>
        private void f_Formulaire_Ajouter_Elements_Technique()
        {
            VSCheckBox chk = null;
            int iCount = 0;

            foreach (dsConfigElementTechnique.CONFIG_ELEMENT_TECHNIQUERow oRow in _oPlanning.dsConfigElementTechnique.CONFIG_ELEMENT_TECHNIQUE.Select("", _oPlanning.dsConfigElementTechnique.CONFIG_ELEMENT_TECHNIQUE.NUM_ELEMENT_TECHNIQUEColumn.ColumnName, DataViewRowState.CurrentRows))
            {
                // On met à jour le compteur
                iCount += 1;

                // création d'un VSCheckBox associé au numéro d'élément technique
                chk = new VSCheckBox();
                chk.LabelText = oRow.LABEL_ELEMENT_TECHNIQUE;
                chk.Tag = oRow.NUM_ELEMENT_TECHNIQUE;
                chk.Width = flp_Element_technique.Width - 24;
                chk.Checked = true;
                chk.Visible = true;

                flp_Element_technique.SetFlowBreak(chk, true);
                flp_Element_technique.Controls.Add(chk);

                if (_ModeSaisie == eModeSaisie.Consultation)
                {
                    chk.Enabled = false;
                }
                else
                {
                    // Ajout du CheckChanged Event.
                    chk.CheckedChanged += Element_Technique_CheckChanged;
                }
            }
        }

        /// <summary>
        /// Unchecks the boxes of the elements that ClasseGestion reports as inactive for this
        /// machine. It needs the boxes built by f_Formulaire_Ajouter_Elements_Technique. It runs
        /// before _FormulaireCharge is set, so these changes are not sent back through the change
        /// check.
        /// </summary>
        private void f_Formulaire_Charge_Ressource_Elements_Technique()
        {
            // Recharge pour la ressource courante
            ClasseGestion.Enregistrement.GetRESSOURCE_ELEMENT_TECHNIQUERows();
            // Coche ou décoche les éléments techniques associés
            VSCheckBox chk;
            foreach (dsConfigElementTechnique.CONFIG_ELEMENT_TECHNIQUERow oRow in ClasseGestion.Elements_Techniques_Inactifs())
            {
                foreach (Control ctl in flp_Element_technique.Controls)
                {
                    if (ctl.GetType() == typeof(VSCheckBox))
                    {
                        chk = (VSCheckBox)ctl;
                        // Tag is unboxed as a short, the type it received from
                        // NUM_ELEMENT_TECHNIQUE. The inner loop stops at the first box with a
                        // matching number.
                        if ((short)chk.Tag == oRow.NUM_ELEMENT_TECHNIQUE)
                        {
                            chk.Checked = false;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// After loading, each toggle is submitted to ClasseGestion. A refusal flips the box back
        /// with _FormulaireCharge cleared, so the revert is not submitted again; the flag is then
        /// restored.
        /// </summary>
        private void Element_Technique_CheckChanged(object sender, EventArgs e)
        {
            VSCheckBox chk = (VSCheckBox)sender;

            if (_FormulaireCharge)
            {
                if (!ClasseGestion.Controle_Element_Technique_Change(Convert.ToInt32(chk.Tag), chk.Checked))
                {
                    _FormulaireCharge = false;
                    chk.Checked = !chk.Checked;
                    _FormulaireCharge = true;
                }
            }
        }

        /// <summary>
        /// One unchecked box per process information row, sorted by NUM_INFO_PROCESS, with the
        /// number in Tag. No handler is attached: the boxes' state is read only when checking for
        /// changes and when saving.
        /// </summary>
        private void f_Formulaire_Ajouter_checkbox_Infos_Process()
        {
            if (_oPlanning.Mode_Service)
            {
                return;
            }

            VSCheckBox chk = null;

            foreach (dsConfigInfoProcess.CONFIG_INFO_PROCESSRow oRow in _oPlanning.dsConfigInfoProcess.CONFIG_INFO_PROCESS.Select("", _oPlanning.dsConfigInfoProcess.CONFIG_INFO_PROCESS.NUM_INFO_PROCESSColumn.ColumnName, DataViewRowState.CurrentRows))
            {
                // création d'un VSCheckBox associé au numéro d'information process
                chk = new VSCheckBox();
                chk.LabelText = oRow.LABEL_INFO_PROCESS;
                chk.Tag = oRow.NUM_INFO_PROCESS;
                chk.Width = flp_InfosProcess.Width - 24;
                chk.Checked = false;
                chk.Visible = true;
                chk.Check_Position = ContentAlignment.MiddleCenter;

                if (_ModeSaisie == eModeSaisie.Consultation)
                {
                    chk.Enabled = false;
                }

                flp_InfosProcess.SetFlowBreak(chk, true);
                flp_InfosProcess.Controls.Add(chk);
            }
        }

        /// <summary>
        /// Sets each process box from the machine's stored state; nothing is done in service mode.
        /// </summary>
        private void f_Formulaire_Charger_Infos_Process()
        {
            if (_oPlanning.Mode_Service)
            {
                return;
            }

            VSCheckBox chk;

            foreach (Control ctl in flp_InfosProcess.Controls)
            {
                if (ctl.GetType() == typeof(VSCheckBox))
                {
                    chk = (VSCheckBox)ctl;
                    // Tag holds NUM_INFO_PROCESS, converted with Convert.ToInt16 as the save does.
                    chk.Checked = ClasseGestion.Est_Information_Process_Active_Sur_Ressource(Convert.ToInt16(chk.Tag));
                }
            }
        }

        /// <summary>
        /// Rebuilds the needs panel. Needs associated with the machine come first, but only those
        /// whose resource-need link exists and is loaded. Available needs follow with no link. An
        /// available need with no associated resources is added hidden and disabled, so it still
        /// counts in the panel's child order.
        /// </summary>
        private void f_Formulaire_Charger_Besoins()
        {
            if (_oPlanning.Mode_Service)
            {
                return;
            }

            flp_Besoins.Controls.Clear();

            // Chargement des ressources Proposées
            foreach (claAppGestionBesoin ressourceBesoinActif in ClasseGestion.Liste_Besoins_Associes())
            {
                claAppGestionRessourceBesoin ressourceBesoin = null;
                if (this.ClasseGestion.Ressource_Besoin.TryGetValue(ressourceBesoinActif.Identifiant, out ressourceBesoin) && ressourceBesoin.EstCharger)
                {
                    ctlRessourceBesoin ctlRessourceBesoin = new ctlRessourceBesoin();
                    ctlRessourceBesoin.Controle_Initialiser(this._oBag, this._oPlanning);
                    ctlRessourceBesoin.Controle_Configurer(_ModeSaisie);
                    ctlRessourceBesoin.Ressource = this.ClasseGestion;
                    ctlRessourceBesoin.Controler_Charger(ressourceBesoinActif, ressourceBesoin);
                    flp_Besoins.Controls.Add(ctlRessourceBesoin);
                    ctlRessourceBesoin.Width = flp_Besoins.Width - 24;
                    ctlRessourceBesoin.Actualiser_Liste += f_Actualise_Liste_Besoin;
                }
            }

            // Chargement des ressources Non Proposées
            foreach (claAppGestionBesoin ressourceBesoinNonActif in ClasseGestion.Liste_Besoins_Disponible())
            {
                ctlRessourceBesoin ctlRessourceBesoin = new ctlRessourceBesoin();
                ctlRessourceBesoin.Controle_Initialiser(this._oBag, this._oPlanning);
                ctlRessourceBesoin.Controle_Configurer(_ModeSaisie);
                ctlRessourceBesoin.Ressource = this.ClasseGestion;
                ctlRessourceBesoin.Controler_Charger(ressourceBesoinNonActif, null);
                flp_Besoins.Controls.Add(ctlRessourceBesoin);
                ctlRessourceBesoin.Width = flp_Besoins.Width - 24;
                ctlRessourceBesoin.Actualiser_Liste += f_Actualise_Liste_Besoin;
                if (ressourceBesoinNonActif.Liste_Ressources_Associees().Count == 0)
                {
                    ctlRessourceBesoin.Visible = false;
                    ctlRessourceBesoin.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Reorders the need controls after one of them changes. Each associated control is moved
        /// to index Ordre - 1, so Ordre 1 goes first. Unassociated controls that carry a need get
        /// targets counted from the number of associated controls, plus one for each control passed
        /// before them. The moves are applied in dictionary insertion order.
        /// </summary>
        private void f_Actualise_Liste_Besoin(ref object sender, EventArgs e)
        {
            // Sauvegarde dans un dictionnaire les ressources actifs avec leurs nouvelles ordres associées
            int NbBesoinAssocie = 0;
            Dictionary<ctlRessourceBesoin, int> dic = new Dictionary<ctlRessourceBesoin, int>();

            foreach (ctlRessourceBesoin ctlRessourceBesoin in this.flp_Besoins.Controls)
            {
                if (ctlRessourceBesoin.RessourceBesoin != null)
                {
                    dic.Add(ctlRessourceBesoin, ctlRessourceBesoin.RessourceBesoin.Ordre - 1);
                    NbBesoinAssocie += 1;
                }
            }

            foreach (ctlRessourceBesoin ctlRessourceBesoin in this.flp_Besoins.Controls)
            {
                if (ctlRessourceBesoin.RessourceBesoin == null && ctlRessourceBesoin.Besoin != null)
                {
                    dic.Add(ctlRessourceBesoin, NbBesoinAssocie);
                }
                NbBesoinAssocie += 1;
            }

            foreach (ctlRessourceBesoin itm in dic.Keys)
            {
                this.flp_Besoins.Controls.SetChildIndex(itm, dic[itm]);
            }
        }



        /// <summary>
        /// Shows the check's error in a message box and stops at the first failure. Nothing here
        /// prevents the rest of the copy; Formulaire_Saisie_Enregistrer repeats the check and
        /// aborts on failure.
        /// </summary>
        private void f_Formulaire_Enregistrer_Besoins()
        {
            string sErreur = string.Empty;
            foreach (Control ctl in this.flp_Besoins.Controls)
            {
                ctlRessourceBesoin ctlBesoin = (ctlRessourceBesoin)ctl;
                if (f_Formulaire_Sauver_Besoins(ref sErreur) != DialogResult.OK)
                {
                    string sCaption = _oBag.Local.GetText(Asy.Id_Res, "_#4183", "Contrôle du besoin");
                    MessageBox.Show(this, sErreur, sCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
        }


        /// <summary>
        /// Returns true as soon as a process box differs from the stored state, and false in
        /// service mode without looking at any box.
        /// </summary>
        private bool f_Formulaire_Controle_Modification_Infos_Process()
        {
            if (_oPlanning.Mode_Service)
            {
                return false;
            }

            VSCheckBox chk;

            foreach (Control ctl in flp_InfosProcess.Controls)
            {
                if (ctl.GetType() == typeof(VSCheckBox))
                {
                    chk = (VSCheckBox)ctl;
                    if (chk.Checked != ClasseGestion.Est_Information_Process_Active_Sur_Ressource(Convert.ToInt16(chk.Tag)))
                    {
                        return true;
                    }
                }
            }

            return false;
        }


        /// <summary>
        /// A need counts as changed when its control reports an edit or when its linked
        /// resource-need object is modified.
        /// </summary>
        private bool f_Formulaire_Controle_Modification_Besoins()
        {
            if (_oPlanning.Mode_Service)
            {
                return false;
            }

            ctlRessourceBesoin ctlRessourceBesoin;

            foreach (Control ctl in this.flp_Besoins.Controls)
            {
                if (ctl.GetType() == typeof(ctlRessourceBesoin))
                {
                    ctlRessourceBesoin = (ctlRessourceBesoin)ctl;
                    if (ctlRessourceBesoin.EstModifier() || (ctlRessourceBesoin.RessourceBesoin != null && ctlRessourceBesoin.RessourceBesoin.EstModifie))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Writes every process box, checked or not, into the gestion object, keyed by the number
        /// in Tag.
        /// </summary>
        private void f_Formulaire_Sauver_Infos_Process()
        {
            if (_oPlanning.Mode_Service)
            {
                return;
            }

            VSCheckBox chk;

            foreach (Control ctl in flp_InfosProcess.Controls)
            {
                if (ctl.GetType() == typeof(VSCheckBox))
                {
                    chk = (VSCheckBox)ctl;
                    ClasseGestion.Maj_Info_Process(System.Convert.ToInt16(chk.Tag), chk.Checked);
                }
            }
        }

        /// <summary>
        /// Only checks the need controls; it stores nothing itself. The first control whose
        /// Controle_Enregistrer fails sets the localised message and gives No. No is also returned
        /// in service mode without checking any control.
        /// </summary>
        private DialogResult f_Formulaire_Sauver_Besoins(ref string p_sMessage)
        {
            if (_oPlanning.Mode_Service)
            {
                return DialogResult.No;
            }

            ctlRessourceBesoin ctlRessourceBesoin;

            foreach (Control ctl in this.flp_Besoins.Controls)
            {
                if (ctl.GetType() == typeof(ctlRessourceBesoin))
                {
                    ctlRessourceBesoin = (ctlRessourceBesoin)ctl;
                    if (!ctlRessourceBesoin.Controle_Enregistrer())
                    {
                        p_sMessage = _oBag.Local.GetText(Asy.Id_Res, "_#4184", "Le champ de la formule programmable est vide et l'option est activée");
                        return DialogResult.No;
                    }
                }
            }

            return DialogResult.OK;
        }

        /// <summary>
        /// The forced group is put into the section picker first. Formulaire_Saisie_Initialiser
        /// does not touch that picker, so the preset survives.
        /// </summary>
        private void Formulaire_Saisie_Initialiser_Ouverture()
        {
            // Permet de sélectionner une section par défaut
            txt_Section.SetCode(_Cod_Groupe_Ressource_Force);

            // Initialisation automatique du formulaire
            Formulaire_Saisie_Initialiser();
        }

        /// <summary>
        /// Starts a blank record: any pending edit is cancelled, the current record is unloaded,
        /// and an empty one is added. If the add fails, the form closes and EstCharger stays false,
        /// which stops Formulaire_Configurer.
        /// </summary>
        protected override void Formulaire_Saisie_Initialiser()
        {
            _oClassGestion.Annuler();
            _oClassGestion.Decharger();
            if (!_oClassGestion.Ajouter(""))
            {
                Close();
                return;
            }

            base.f_Addhandlers();

            txt_Couleur.BoxRoBackColor = Color.White;
            txt_Cod.BoxText = "";
            txt_Lib.BoxText = "";
            txt_Note.BoxRtf = "";

            ctlSaisieZoneParametrable ctlSaisieZoneParametrable;
            // Zones are emptied and given the message shown when a value is too long for the
            // stored field.
            foreach (Control ctl in pnl_Zones_Param.Controls)
            {
                if (ctl.GetType() == typeof(ctlSaisieZoneParametrable))
                {
                    ctlSaisieZoneParametrable = (ctlSaisieZoneParametrable)ctl;
                    ctlSaisieZoneParametrable.Valeur = "";
                    ctlSaisieZoneParametrable.Texte_Longueur_Champ = _oBag.Local.GetText(Asy.Id_Res, "_#3311", "La valeur dépasse la capacité de stockage du champ de donnée.%/Vous ne pouvez pas enregistrer cette valeur");
                }
            }

            // The new record's COULEUR column holds an ARGB integer. It becomes both the box
            // colour and the reference for the colour reset button.
            txt_Couleur.BoxRoBackColor = Color.FromArgb((int)_oClassGestion.Enregistrement["COULEUR"]);
            _Couleur_Initiale = Color.FromArgb(ClasseGestion.Enregistrement.COULEUR);
            // Cadence starts at "0" and setup time at "00:00" in the box text.
            txt_Cadence.BoxText = "0";
            txt_Duree_Reglage.BoxText = "00:00";

            // Active l'onglet principal
            this.ongr_Ressource.SelectTab(ong_General);

            // Positionne le curseur dans le code machine
            txt_Cod.Focus();

            // Marks the blank record as not saved yet.
            _SaisieEnregistree = false;
        }

        /// <summary>
        /// Loads an existing machine through the factory and makes it the current gestion object. A
        /// null code does nothing. A factory failure marks the close as an escape and closes the
        /// form, leaving EstCharger false for the caller.
        /// </summary>
        public override void Formulaire_Saisie_Charger(object p_Code)
        {
            if (p_Code == null)
            {
                return;
            }

            claAppGestionRessource oEnregistrementRessource = null;
            if (!claAppGestionRessource.Factory(this._oPlanning, (string)p_Code, ref oEnregistrementRessource, false))
            {
                this._Btn_Escape_clic = true;
                this.Close();
                return;
            }
            _oClassGestion = oEnregistrementRessource;

            base.f_Addhandlers();

            // Positionnement des données dans le formulaire
            f_Positionne_Donnees_Formulaire();

            // Réagencement du formulaire suivant le contexte
            Formulaire_Agencer();
            // Le titre nomme le code chargé (« Modification : Machine < R4 > »).
            Formulaire_Gestion_Titre();

            // Snapshot of the cadence used at save time to tell whether the user changed it.
            _intOldCadence = ClasseGestion.Enregistrement.CADENCE_MOYENNE;
            // White makes the first click on the colour reset button take the next free colour.
            _Couleur_Initiale = Color.White;
        }
        #endregion

        #region Méthodes privées
        /// <summary>
        /// Copies the current record into every control, including the dynamic zones, the process
        /// boxes and the need controls. When there is no record, no control changes and the loading
        /// flag stays set.
        /// </summary>
        protected override void f_Positionne_Donnees_Formulaire()
        {
            if (ClasseGestion.Enregistrement == null)
            {
                return;
            }

            txt_Couleur.BoxRoBackColor = ClasseGestion.Couleur;

            txt_Section.SetCode(ClasseGestion.Code_Section);

            txt_Cod.BoxText = ClasseGestion.Enregistrement.COD_RESSOURCE;
            txt_Lib.BoxText = ClasseGestion.Enregistrement.LIB_RESSOURCE;
            txt_Note.BoxRtf = ClasseGestion.Enregistrement.MEMO_RESSOURCE;

            txt_Cod_Unite_Oeuvre_Prod.SetCode(ClasseGestion.Code_Unite_Oeuvre_A_Produire);
            txt_Cod_Operation_Def.SetCode(ClasseGestion.Code_Activite_Defaut);
            txt_Cod_Unite_Oeuvre_Cad.SetCode(ClasseGestion.Code_Unite_Oeuvre_Cadence);
            txt_Cod_Unite_Oeuvre_Oper.SetCode(ClasseGestion.Code_Unite_Oeuvre_Operatoire);

            chk_Calcul_Automatique.Checked = ClasseGestion.Calcul_Automatique;

            // The unit-to-produce and default-operation pickers are set a second time from the
            // record columns. If these differ from the gestion properties used just above, the
            // column values remain.
            txt_Cod_Unite_Oeuvre_Prod.SetCode(ClasseGestion.Enregistrement.COD_UNITE_OEUVRE);
            txt_Cod_Operation_Def.SetCode(ClasseGestion.Enregistrement.COD_ACTIVITE_DEFAUT);

            txt_Cadence.BoxText = ClasseGestion.Enregistrement.CADENCE_MOYENNE.ToString();
            txt_Cadence.LabelUnite = txt_Cod_Unite_Oeuvre_Cad.GetLibelle() + " / h";

            // Setup time is shown through Valeur; cadence uses the box text instead.
            txt_Duree_Reglage.Valeur = ClasseGestion.Enregistrement.DUREE_REGLAGE;

            txt_Pourcent_Gache.Valeur = ClasseGestion.Pourcentage_Gache_Variable;

            // When the expert formula is active, its label and id are shown. Otherwise the box is
            // cleared and the id becomes 0, which f_getLibelleMethodeCalcul treats as none.
            chk_Expert_Contrainte.Checked = ClasseGestion.Active_Formule_Contrainte_Expert;
            if (chk_Expert_Contrainte.Checked)
            {
                txt_Expert_Contrainte.Text = f_getLibelleMethodeCalcul(ClasseGestion.ID_Formule_Contrainte_Expert);
                txt_Expert_Contrainte.Enabled = true;
                _intIdMethodeContrainte = ClasseGestion.ID_Formule_Contrainte_Expert;
            }
            else
            {
                txt_Expert_Contrainte.Text = string.Empty;
                _intIdMethodeContrainte = 0;
            }

            claAppGestionConfigRessource classeConfigGestionRessource = new claAppGestionConfigRessource(this._oBag, this._oPlanning);

            ctlSaisieZoneParametrable ctlSaisieZoneParametrable;
            // Each zone gets the stored DONNEE_PARAM value for its registry zone number.
            foreach (Control ctl in pnl_Zones_Param.Controls)
            {
                if (ctl.GetType() == typeof(ctlSaisieZoneParametrable))
                {
                    ctlSaisieZoneParametrable = (ctlSaisieZoneParametrable)ctl;
                    ctlSaisieZoneParametrable.Valeur = ClasseGestion.Enregistrement.get_DONNEE_PARAM(ctlSaisieZoneParametrable.Numero_Zone);
                }
            }

            // Affiche les informations process du formulaire
            f_Formulaire_Charger_Infos_Process();

            // Chargement des ressources et des besoins dans le formulaire
            f_Formulaire_Charger_Besoins();

            // Loading is over, so zone change events now reach the gestion object.
            _blnchargementFormulaire = false;
        }
        #endregion


        #region Méthodes protégées
        /// <summary>
        /// Copies the controls into the record, then lets ClasseGestion validate it with its
        /// message events silenced. On failure, the index names the control to focus (1 code, 2
        /// label, 3 section; any other value moves no focus), and the message is taken from
        /// Dernier_Message. The events are switched back on in both outcomes.
        /// </summary>
        protected override bool Formulaire_Saisie_Valider(ref string p_strMessage)
        {
            int idxControl = -1;
            f_Positionne_Donnees_Enregistrement();
            _oClassGestion.Active_Evenement_Message = false;
            if (_oClassGestion.Valider(ref idxControl) == false)
            {
                switch (idxControl)
                {
                    case 1:
                        txt_Cod.Focus(); break;
                    case 2:
                        txt_Lib.Focus(); break;
                    case 3:
                        txt_Section.Focus(); break;
                }
                _oClassGestion.Active_Evenement_Message = true;
                p_strMessage = _oClassGestion.Dernier_Message;
                return false;
            }
            else
            {
                _oClassGestion.Active_Evenement_Message = true;
                return true;
            }
        }

        /// <summary>
        /// Saves through the base form first and returns any non-OK result from it unchanged. It
        /// then links the machine to its default operation, saves process information and needs,
        /// and, in scheduling plans, refreshes the machine's future tasks.
        /// </summary>
        protected override DialogResult Formulaire_Saisie_Enregistrer(bool p_Confirmer)
        {
            DialogResult iDialog;
            int iRowAffecte;
            int iCount;

            bool bNoControl = true;
            List<int> tTacheLaisse = new List<int>();

            string sMessage = string.Empty;

            claAppGestionActiviteRessource oGestActiviteRessource = new claAppGestionActiviteRessource(_oBag, _oPlanning);
            claAppGestionActivite oGestActivite = new claAppGestionActivite(_oBag, _oPlanning);

            iDialog = base.Formulaire_Saisie_Enregistrer(p_Confirmer);
            if (iDialog != DialogResult.OK)
            {
                return iDialog;
            }

            // The expert formula state is written into ClasseGestion again after the base save.
            if (chk_Expert_Contrainte.Checked)
            {
                ClasseGestion.Active_Formule_Contrainte_Expert = true;
                ClasseGestion.ID_Formule_Contrainte_Expert = _intIdMethodeContrainte;
            }
            else
            {
                ClasseGestion.Active_Formule_Contrainte_Expert = false;
            }

            // An empty default operation code ends the save here with OK. The activity link,
            // process information, needs and task refresh run only when a default operation is
            // set.
            if (ClasseGestion.Enregistrement.COD_ACTIVITE_DEFAUT.Trim().Length == 0)
            {
                return DialogResult.OK;
            }

            // The default operation's resource family at index 1 gives the family id; -1 means
            // none and no link is made. A link that fails to add or validate is dropped without a
            // message.
            if (oGestActivite.Charger(ClasseGestion.Enregistrement.COD_ACTIVITE_DEFAUT))
            {
                oGestActivite.Charger_RessourceFamille(false);
                iCount = oGestActivite.ActiviteFamille.getIdentifiantFamille(1);

                if ((iCount != -1) && oGestActiviteRessource.Ajouter(ClasseGestion.Enregistrement.COD_ACTIVITE_DEFAUT, ClasseGestion.Enregistrement.COD_RESSOURCE, iCount))
                {
                    int iMotif = -1;
                    if (oGestActiviteRessource.Valider(ref iMotif))
                    {
                        oGestActiviteRessource.Enregistrer();
                    }
                }
            }

            // Mise à jour des informations process
            this.f_Formulaire_Sauver_Infos_Process();

            // Mise à jour des besoins
            if (f_Formulaire_Sauver_Besoins(ref sMessage) != DialogResult.OK)
            {
                // A failed need check turns the save result into Abort.
                return DialogResult.Abort;
            }

            // Touche la tache en cours - provoque le recalcul à la prochaine synchorisation.
            string sWhere = string.Empty;
            // Only scheduling plans refresh tasks: those on this machine whose start is at or
            // after the registry's current date. Each task that is not started is reloaded,
            // recomputed, checked for compatibility and saved.
            if (_oPlanning.Type_Planning == DirectPlanning.eTypePlanning.eOrdonnancement)
            {
                sWhere = _oPlanning.dsTache.TACHE.COD_RESSOURCEColumn.ColumnName + " = " + SqlTools.PrepareString(ClasseGestion.Enregistrement.COD_RESSOURCE, true);
                sWhere = sWhere + " AND " + _oPlanning.dsTache.TACHE.DATE_DEBUT_TACHEColumn.ColumnName + " >= " + SqlTools.PrepareDateTime(_oPlanning.SysRegistre.GetDateNow(false));
                dsTache1.TACHERow[] drwTache = (dsTache1.TACHERow[])_oPlanning.dsTache.TACHE.Select(sWhere, "", DataViewRowState.CurrentRows);
                claAppGestionTache oTache = null;

                foreach (dsTache1.TACHERow r in drwTache)
                {
                    // bNoControl stays false for a task unless its new durations are usable; it
                    // then limits the mode 2 adjustments to tasks whose durations were not forced
                    // back.
                    bNoControl = false;
                    claModifTache crt = new claModifTache(r.ID_TACHE);
                    if (claAppGestionTache.Factory(_oPlanning, r.ID_TACHE, ref oTache, true))
                    {
                        if (!oTache.Commencer)
                        {
                            // Modes 2 and 4 recompute setup and passage durations automatically,
                            // except where a duration is flagged as imposed, in which case the
                            // current value is kept.
                            if (oTache.Mode == 2 || oTache.Mode == 4)
                            {
                                int iDureeReglageAutomatique, iDureePassageAutomatique;
                                if (!oTache.Enregistrement.FLAG_DUREE_REGLAGE_PREVUE_IMPOSEE)
                                {
                                    iDureeReglageAutomatique = oTache.Calcul_Temps_Reglage_Automatique(0);
                                }
                                else
                                {
                                    iDureeReglageAutomatique = oTache.Duree_Reglage_Prevue;
                                }

                                if (!oTache.Enregistrement.FLAG_IMPOSE_DUREE_PASSAGE_PREVUE)
                                {
                                    iDureePassageAutomatique = oTache.Calcul_Temps_Passage_Automatique();
                                }
                                else
                                {
                                    iDureePassageAutomatique = oTache.Duree_Passage_Prevue;
                                }

                                // If either duration is positive, both are applied. If both come
                                // out as zero, both are imposed at their old values, the task is
                                // flagged for a later check, and its id is recorded once for the
                                // final message.
                                if ((iDureeReglageAutomatique > 0) || (iDureePassageAutomatique > 0))
                                {
                                    oTache.Duree_Reglage_Prevue = iDureeReglageAutomatique;
                                    oTache.Duree_Passage_Prevue = iDureePassageAutomatique;
                                    bNoControl = true;
                                }
                                else
                                {
                                    oTache.Imposer_Duree_Reglage_Prevue = true;
                                    oTache.Imposer_Duree_Passage_Prevue = true;
                                    oTache.Enregistrement.SUP_A_CONTROLER = 1; // pour gérer ensuite en batch

                                    if (!tTacheLaisse.Contains((int)oTache.Identifiant))
                                    {
                                        tTacheLaisse.Add((int)oTache.Identifiant);
                                    }
                                }

                                // si le mode est prendre en compte les contraintes programmables de la ressource
                                if (bNoControl && oTache.Mode == 2)
                                {
                                    // durée de réglage
                                    if (!oTache.Enregistrement.FLAG_DUREE_REGLAGE_PREVUE_IMPOSEE)
                                    {
                                        // In mode 2 a non-imposed setup duration is replaced by
                                        // the machine's DUREE_REGLAGE.
                                        oTache.Duree_Reglage_Prevue = (int)ClasseGestion.Enregistrement.DUREE_REGLAGE;
                                    }

                                    // durée de passage : on teste si l'utilisateur a changé la cadence.
                                    if (!oTache.Enregistrement.FLAG_IMPOSE_DUREE_PASSAGE_PREVUE && !(_intOldCadence == ClasseGestion.Enregistrement.CADENCE_MOYENNE))
                                    {
                                        // A passage duration is only reworked when it is not
                                        // imposed and the cadence changed. A zero duration is
                                        // simply recalculated.
                                        if (oTache.Duree_Passage_Prevue == 0)
                                        {
                                            // l'utilisateur était en durée de passage imposée et a supprimé cette durée
                                            oTache.Duree_Passage_Prevue = oTache.Calcul_Temps_Passage_Automatique();
                                        }
                                        else
                                        {
                                            int iCadenceReelle;
                                            if (oTache.Enregistrement.QTE_PREVUE > 0)
                                            {
                                                if (oTache.Enregistrement.DUREE_PASSAGE_PREVUE > 0)
                                                {
                                                    // Actual cadence is quantity per hour of planned
                                                    // passage: a quantity of 500 with a duration of 120
                                                    // gives 500 / (120 / 60) = 250.
                                                    iCadenceReelle = (int)Math.Round(Math.Round(oTache.Enregistrement.QTE_PREVUE / (oTache.Enregistrement.DUREE_PASSAGE_PREVUE / 60d)));
                                                }
                                                else
                                                {
                                                    // 0 stands for no duration and -1 for no quantity.
                                                    iCadenceReelle = 0;
                                                }
                                            }
                                            else
                                            {
                                                iCadenceReelle = -1;
                                            }

                                            // A task whose actual cadence equals the new or the
                                            // old machine cadence was following the machine, so
                                            // its duration is recalculated and unflagged. Any
                                            // other cadence means the user set that duration,
                                            // which is then flagged as imposed.
                                            if (iCadenceReelle == ClasseGestion.Enregistrement.CADENCE_MOYENNE || iCadenceReelle == _intOldCadence)
                                            {
                                                oTache.Duree_Passage_Prevue = oTache.Calcul_Temps_Passage_Automatique();
                                                oTache.Enregistrement.FLAG_IMPOSE_DUREE_PASSAGE_PREVUE = false;
                                            }
                                            else
                                            {
                                                // cahier des charges page 89 : l'utilisateur a imposé une durée à cette tâche, donc on l'affecte en durée de passage imposée.
                                                oTache.Enregistrement.FLAG_IMPOSE_DUREE_PASSAGE_PREVUE = true;
                                            }
                                        }
                                    }
                                }
                            }

                            bool bNonRespectReglage = false;
                            // The task's resource is reloaded before the compatibility check, so
                            // the check sees the saved machine. E180 is added when the check fails
                            // and removed when it passes.
                            oTache.Recharger_Ressource(false);
                            if (!ClasseGestion.Est_Tache_Compatible(oTache, ref sMessage, ref bNonRespectReglage))
                            {
                                bool result = false;
                                oTache.Alertes.Ajouter_Alerte(DirectPlanning.eFamille_Alerte.Planification, DirectPlanning.eClasse_Alerte.Tache, DirectPlanning.eNumero_Alerte.E180_CompatibiliteImpossible, 0, oTache.Date_Debut_Tache, oTache.Date_Fin_Tache, ref result);
                            }
                            else
                            {
                                oTache.Alertes.Supprimer_Alerte(DirectPlanning.eFamille_Alerte.Planification, DirectPlanning.eClasse_Alerte.Tache, DirectPlanning.eNumero_Alerte.E180_CompatibiliteImpossible, 0);
                            }

                            iRowAffecte = -1;
                            // A valid task is saved and queued in ColModifTache as fully modified;
                            // an invalid one is rolled back.
                            if (oTache.Valider(ref iRowAffecte))
                            {
                                oTache.Enregistrer();

                                crt.ModifierTout();
                                _oPlanning.ColModifTache.Add(crt);
                            }
                            else
                            {
                                oTache.Annuler();
                            }
                        }
                    }
                }

                // Vérifie si des tâches n'ont pas respecté les informations de temps calculés
                // Affiche la popup qu'une seule fois pour qu'elle soit informative seulement
                if (tTacheLaisse.Count > 0)
                {
                    // A single informational message covers every task whose durations were forced
                    // back. The text differs for one and for several tasks; %1 and %2 are the
                    // machine code and label, and %3 is the count.
                    string sCaption = _oBag.Local.GetText(Asy.Id_Res, "_#1786", "Contrôle de cohérence des tâches.");

                    if (tTacheLaisse.Count == 1)
                    {
                        sMessage = _oBag.Local.GetText(Asy.Id_Res, "_#2856", " Sur la ressource « %1 - %2 », suite à un calcul automatique des durées, une tâche a vu ses durées imposées à leurs anciennes valeurs, plutôt que de voir ses durées réduites à zéro.%/%/Utilisez la fonction de mise en évidence pour visualiser et contrôler cette tâche.", ClasseGestion.Enregistrement.COD_RESSOURCE, ClasseGestion.Enregistrement.LIB_RESSOURCE);
                    }
                    else
                    {
                        sMessage = _oBag.Local.GetText(Asy.Id_Res, "_#2857", " Sur la ressource « %1 - %2 », suite à un calcul automatique des durées, %3 tâches ont vu leurs durées imposées à leurs anciennes valeurs, plutôt que de voir leurs durées réduites à zéro.%/%/Utilisez la fonction de mise en évidence pour visualiser et contrôler ces tâches.", ClasseGestion.Enregistrement.COD_RESSOURCE, ClasseGestion.Enregistrement.LIB_RESSOURCE, tTacheLaisse.Count.ToString());
                    }

                    MessageBox.Show(this, sMessage, sCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }

            return DialogResult.OK;
        }

        /// <summary>
        /// Reports whether anything differs from the stored record, returning at the first
        /// difference. The main boxes are validated first, under _blnActionEnCours, so their
        /// pending text is taken into account.
        /// </summary>
        protected override bool f_Controle_Modification()
        {
            ctlSaisieZoneParametrable ctlSaisieZoneParametrable; // permet de stocker la zone paramétrable lorsqu'elle est trouvée sur le formulaire

            _blnActionEnCours = true;
            txt_Lib.Validate();
            txt_Cod_Operation_Def.Validate();
            txt_Section.Validate();
            txt_Duree_Reglage.Validate();
            txt_Cadence.Validate();
            _blnActionEnCours = false;

            if (!string.Equals(ClasseGestion.Enregistrement.COD_GROUPE_RESSOURCE, txt_Section.GetCode()))
            {
                return true;
            }

            if (!string.Equals(ClasseGestion.Enregistrement.COD_RESSOURCE, txt_Cod.BoxText))
            {
                return true;
            }

            if (!string.Equals(ClasseGestion.Enregistrement.LIB_RESSOURCE, txt_Lib.BoxText))
            {
                return true;
            }

            // The stored note goes through a temporary note pad so that both RTF strings come from
            // the same control type. They are then compared ignoring case, kana type and width.
            VSNotePad vsNotePadRessource = new VSNotePad();
            vsNotePadRessource.BoxRtf = ClasseGestion.Enregistrement.MEMO_RESSOURCE;

            if (string.Compare(vsNotePadRessource.BoxRtf ?? "", txt_Note.BoxRtf ?? "", CultureInfo.CurrentCulture, CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
            {
                vsNotePadRessource.Dispose();
                return true;
            }

            vsNotePadRessource.Dispose();

            // Compare les couleurs dans le cas d'une modification
            if (_ModeSaisie == eModeSaisie.Ajout || _ModeSaisie == eModeSaisie.Duplication)
            {
                // dans le cas où aucun contenu, ce n'est pas une modification si la couleur n'a pas été changée
                if (txt_Cod.BoxText.Trim().Length == 0 && txt_Lib.BoxText.Trim().Length == 0)
                {
                    // In Ajout and Duplication, a colour change alone only counts as a
                    // modification while code and label are still blank.
                    if (ClasseGestion.Enregistrement.COULEUR != txt_Couleur.BoxRoBackColor.ToArgb())
                    {
                        return true;
                    }
                }
            }
            else if (ClasseGestion.Enregistrement.COULEUR != txt_Couleur.BoxRoBackColor.ToArgb())
            {
                return true;
            }

            // Champs techniques
            if (!string.Equals(ClasseGestion.Enregistrement.COD_UNITE_OEUVRE, txt_Cod_Unite_Oeuvre_Prod.GetCode()))
            {
                return true;
            }
            // Convert.ToInt32 turns a null Valeur into 0, so an empty box compares as zero.
            if (ClasseGestion.Enregistrement.CADENCE_MOYENNE != Convert.ToInt32(txt_Cadence.Valeur))
            {
                return true;
            }
            if (ClasseGestion.Enregistrement.DUREE_REGLAGE != Convert.ToInt32(txt_Duree_Reglage.Valeur))
            {
                return true;
            }
            if (!string.Equals(ClasseGestion.Enregistrement.COD_ACTIVITE_DEFAUT, txt_Cod_Operation_Def.GetCode()))
            {
                return true;
            }

            // Zones paramétrables
            foreach (Control ctl in pnl_Zones_Param.Controls)
            {
                if (ctl.GetType() == typeof(ctlSaisieZoneParametrable))
                {
                    ctlSaisieZoneParametrable = (ctlSaisieZoneParametrable)ctl;
                    // Each zone is validated before being compared with its stored DONNEE_PARAM
                    // value.
                    ctlSaisieZoneParametrable.Validate();
                    if (ctlSaisieZoneParametrable.ControleChangementDonnee(ClasseGestion.Enregistrement.get_DONNEE_PARAM(ctlSaisieZoneParametrable.Numero_Zone)))
                    {
                        return true;
                    }
                }
            }

            if (ClasseGestion.Active_Formule_Contrainte_Expert != this.chk_Expert_Contrainte.Checked)
            {
                return true;
            }

            if (ClasseGestion.ID_Formule_Contrainte_Expert != this._intIdMethodeContrainte)
            {
                return true;
            }

            // Verifie si les information process ont été changées
            if (f_Formulaire_Controle_Modification_Infos_Process())
            {
                return true;
            }

            // Verifie si les besoins ont été modifiés
            if (f_Formulaire_Controle_Modification_Besoins())
            {
                return true;
            }

            // The gestion object's own flag also catches changes that the handlers wrote straight
            // into it, such as automatic calculation or the work unit codes.
            if (ClasseGestion.EstModifie)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Copies every control back into the record and the gestion object, after validating the
        /// main boxes. Formulaire_Saisie_Valider calls it before validation, so the checks always
        /// see the current entries.
        /// </summary>
        protected override void f_Positionne_Donnees_Enregistrement()
        {
            _blnActionEnCours = true;
            txt_Cod.Validate();
            txt_Lib.Validate();
            txt_Cod_Operation_Def.Validate();
            txt_Cod_Unite_Oeuvre_Prod.Validate();

            ClasseGestion.Enregistrement.COD_RESSOURCE = txt_Cod.BoxText.Trim();
            ClasseGestion.Enregistrement.LIB_RESSOURCE = txt_Lib.BoxText.Trim();
            ClasseGestion.Enregistrement.COULEUR = this.txt_Couleur.BoxRoBackColor.ToArgb();
            ClasseGestion.Enregistrement.COD_GROUPE_RESSOURCE = txt_Section.GetCode();
            ClasseGestion.Enregistrement.MEMO_RESSOURCE = txt_Note.BoxRtf;

            // Champs techniques
            ClasseGestion.Code_Unite_Oeuvre_A_Produire = txt_Cod_Unite_Oeuvre_Prod.GetCode();
            ClasseGestion.Code_Activite_Defaut = txt_Cod_Operation_Def.GetCode();
            ClasseGestion.Code_Unite_Oeuvre_Cadence = txt_Cod_Unite_Oeuvre_Cad.GetCode();
            ClasseGestion.Code_Unite_Oeuvre_Operatoire = txt_Cod_Unite_Oeuvre_Oper.GetCode();

            // When the record has no unit to produce, automatic calculation is switched off and
            // the cadence, setup and waste defaults are set to 0, whatever the boxes contain.
            if (ClasseGestion.Enregistrement.COD_UNITE_OEUVRE.Trim().Length == 0)
            {
                ClasseGestion.Calcul_Automatique = false;
                ClasseGestion.Cadence_Moyenne_Defaut = 0;
                ClasseGestion.Reglage_Defaut = 0;
                ClasseGestion.Pourcentage_Gache_Variable = 0;
            }
            else
            {
                ClasseGestion.Calcul_Automatique = chk_Calcul_Automatique.Checked;
                ClasseGestion.Cadence_Moyenne_Defaut = Convert.ToInt32(txt_Cadence.Valeur);
                ClasseGestion.Reglage_Defaut = (int)txt_Duree_Reglage.Valeur;
                ClasseGestion.Pourcentage_Gache_Variable = (decimal)txt_Pourcent_Gache.Valeur;
            }

            // Zones de paramétrage
            ctlSaisieZoneParametrable ctlSaisieZoneParametrable;
            foreach (Control ctl in pnl_Zones_Param.Controls)
            {
                if (ctl.GetType() == typeof(ctlSaisieZoneParametrable))
                {
                    ctlSaisieZoneParametrable = (ctlSaisieZoneParametrable)ctl;
                    // Each zone's ToString gives the text stored in its DONNEE_PARAM slot.
                    ClasseGestion.Enregistrement.set_DONNEE_PARAM(ctlSaisieZoneParametrable.Numero_Zone, ctlSaisieZoneParametrable.ToString());
                }
            }

            if (chk_Expert_Contrainte.Checked)
            {
                ClasseGestion.Active_Formule_Contrainte_Expert = true;
                ClasseGestion.ID_Formule_Contrainte_Expert = this._intIdMethodeContrainte;
            }
            else
            {
                ClasseGestion.Active_Formule_Contrainte_Expert = false;
            }

            // Enregistre les informations process
            this.f_Formulaire_Sauver_Infos_Process();

            // Enregistrement des besoins
            this.f_Formulaire_Enregistrer_Besoins();

            _blnActionEnCours = false;
        }
        #endregion

        #region Gestion des pickers spécifiques à la ressource

        /// <summary>
        /// The picker opens centred, preset with the palette and the current colour. Only an OK
        /// replaces the colour.
        /// </summary>
        private void Action_Ouvrir_ColorPicker()
        {
            CalreVo.Kernel.frmColorPicker frmColor = new CalreVo.Kernel.frmColorPicker();

            frmColor.StartPosition = FormStartPosition.CenterScreen;
            frmColor.ShowInTaskbar = false;
            frmColor.Formulaire_Configurer(_oPalette, txt_Couleur.BoxRoBackColor);

            if (frmColor.ShowDialog(this) == DialogResult.OK)
            {
                txt_Couleur.BoxRoBackColor = frmColor.CouleurChoisie;
            }
        }

        /// <summary>
        /// Ignored until the form has finished loading, and when no section code is typed. The
        /// group detail opens read-only, 30 pixels below and to the right of this form.
        /// </summary>
        private void Action_Ouvrir_Fenetre_Detail_Groupe()
        {
            if (!_FormulaireCharge)
            {
                return;
            }

            if (txt_Section.BoxText.Length == 0)
            {
                return;
            }

            frmDetailGroupe_Ressource frm =
                new frmDetailGroupe_Ressource(this._oBag, this._oPlanning, null, this._oPalette)
                {
                    StartPosition = FormStartPosition.Manual,
                    Left = this.Left + 30,
                    Top = this.Top + 30
                };

            frm.Formulaire_Configurer(eModeSaisie.Consultation, txt_Section.BoxText);
            frm.ShowDialog(this);
        }

        /// <summary>
        /// Ignored before loading ends and for a blank code. The work unit detail opens read-only
        /// with the same 30-pixel offset.
        /// </summary>
        private void Action_Ouvrir_Fenetre_Detail_Unite_Oeuvre(string p_Code)
        {
            if (!_FormulaireCharge)
            {
                return;
            }

            if (string.IsNullOrEmpty(p_Code) || string.IsNullOrWhiteSpace(p_Code))
            {
                return;
            }

            frmDetailUnite_Oeuvre frm =
                new frmDetailUnite_Oeuvre(this._oBag, this._oPlanning, null, this._oPalette)
                {
                    StartPosition = FormStartPosition.Manual,
                    Left = this.Left + 30,
                    Top = this.Top + 30
                };

            frm.Formulaire_Configurer(eModeSaisie.Consultation, p_Code);
            frm.ShowDialog(this);
        }

        /// <summary>
        /// Opens the default operation read-only with the same offset. Only the loading check
        /// applies here.
        /// </summary>
        private void Action_Ouvrir_Fenetre_Detail_Operation()
        {
            if (!_FormulaireCharge)
            {
                return;
            }

            frmDetailOperation frm =
                new frmDetailOperation(this._oBag, this._oPlanning, null, this._oPalette)
                {
                    StartPosition = FormStartPosition.Manual,
                    Left = this.Left + 30,
                    Top = this.Top + 30
                };

            frm.Formulaire_Configurer(eModeSaisie.Consultation, txt_Cod_Operation_Def.GetCode());
            frm.ShowDialog(this);
        }

        private void txt_Couleur_RightButtonClick(object sender, EventArgs e)
        {
            Action_Ouvrir_ColorPicker();
        }

        /// <summary>
        /// With White as reference, each click takes the next free colour and makes it the new
        /// reference; for example White, then colour A, then colour B on the next click. With
        /// another reference, a click restores that colour if the box has drifted from it, and
        /// otherwise does nothing.
        /// </summary>
        private void txt_Couleur_RightButton2Click()
        {
            // Color.White étant la valeur par défaut, on force l'incrémentation de la couleur.
            if (_Couleur_Initiale.ToArgb() == Color.White.ToArgb())
            {
                txt_Couleur.BoxRoBackColor = ClasseGestion.Get_Couleur_Suivante();
                _Couleur_Initiale = txt_Couleur.BoxRoBackColor;
            }
            else if (txt_Couleur.BoxRoBackColor != _Couleur_Initiale)
            {
                txt_Couleur.BoxRoBackColor = _Couleur_Initiale;
            }
        }


        private void cbo_UniteOeuvre_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_FormulaireCharge)
            {
                Formulaire_Agencer_Activite();
            }
        }


        /// <summary>
        /// Id 0 and ids not found among the planning's calculation methods both give an empty
        /// label.
        /// </summary>
        private string f_getLibelleMethodeCalcul(int p_idMethode)
        {
            if (p_idMethode == 0)
            {
                return string.Empty;
            }

            claAppGestionMethodeCalcul drMethode = this._oPlanning.MethodesCalculPlanning.FindByID((long)p_idMethode);
            if (drMethode != null)
            {
                return drMethode.Libelle;
            }

            return string.Empty;
        }

        /// <summary>
        /// After loading, checking the box opens the formula picker in activation mode, where a
        /// cancel undoes the activation. Unchecking clears the formula box and disables its
        /// buttons.
        /// </summary>
        private void chk_Expert_Contrainte_CheckedChanged(object sender, EventArgs e)
        {
            if (_FormulaireCharge)
            {
                if (chk_Expert_Contrainte.Checked)
                {
                    this.f_Affiche_Picker_Contrainte_Expert(true);
                }
                else
                {
                    this.f_Desactive_Saisie_Formule_Contrainte();
                }
            }
        }

        /// <summary>
        /// Shows the chosen formula read-only; ids of 0 or -1 do nothing.
        /// </summary>
        private void txt_Expert_Contrainte_LeftButtonClick(object sender, EventArgs e)
        {
            if (this._intIdMethodeContrainte > 0)
            {
                this.f_Affiche_Detail_Methode_Calcul(this._intIdMethodeContrainte);
            }
        }

        /// <summary>
        /// Removes the formula: the id becomes 0, the gestion flag is cleared, and the check box is
        /// unchecked.
        /// </summary>
        private void txt_Expert_Contrainte_RightButton2Click(object sender, EventArgs e)
        {
            this._intIdMethodeContrainte = 0;
            ClasseGestion.Active_Formule_Contrainte_Expert = false;
            this.f_Desactive_Saisie_Formule_Contrainte();
        }

        private void f_Desactive_Saisie_Formule_Contrainte()
        {
            chk_Expert_Contrainte.Checked = false;
            txt_Expert_Contrainte.BoxText = string.Empty;
            txt_Expert_Contrainte.LbtnEnabled = false;
            txt_Expert_Contrainte.Rbtn2Enabled = false;
            txt_Expert_Contrainte.RbtnEnabled = false;
        }

        private void f_Active_Saisie_Formule_Contrainte()
        {
            txt_Expert_Contrainte.LbtnEnabled = true;
            txt_Expert_Contrainte.Rbtn2Enabled = true;
            txt_Expert_Contrainte.RbtnEnabled = true;
        }

        /// <summary>
        /// Opens the picker to change the formula, and only while the expert box is checked. A
        /// cancel here keeps the current formula.
        /// </summary>
        private void txt_Expert_Reglage_RightButtonClick(object sender, EventArgs e)
        {
            if (this.chk_Expert_Contrainte.Checked)
            {
                this.f_Affiche_Picker_Contrainte_Expert(false);
            }
        }

        /// <summary>
        /// -1 from the picker means no formula, so the expert option is switched off in
        /// ClasseGestion and in the form. Any other id is shown by its label and enables the
        /// buttons.
        /// </summary>
        private void f_Affiche_Picker_Contrainte_Expert(bool p_blnActivation)
        {
            this._intIdMethodeContrainte = this.f_Affiche_Picker_Methode_Calcul(ref this.txt_Expert_Contrainte, this._intIdMethodeContrainte, DirectPlanning.eTypeMethodeCalcul.ContraintesTechniques, p_blnActivation);
            if (this._intIdMethodeContrainte == -1)
            {
                ClasseGestion.Active_Formule_Contrainte_Expert = false;
                this.f_Desactive_Saisie_Formule_Contrainte();
            }
            else
            {
                txt_Expert_Contrainte.Value = f_getLibelleMethodeCalcul(this._intIdMethodeContrainte);
                this.f_Active_Saisie_Formule_Contrainte();
            }
        }

        /// <summary>
        /// Lists the active calculation methods of the requested type, ordered by ORDRE, and
        /// returns the chosen id. The picker's bottom-right corner is placed at the box's top-right
        /// corner: a box at screen (400, 300), 352 wide, with a 500 by 300 picker gives (252, 0).
        /// OK with no selection or with a code that is not a number gives -1. A cancel gives -1 in
        /// activation mode and p_idCur otherwise.
        /// </summary>
        private int f_Affiche_Picker_Methode_Calcul(ref VSTextBox p_txt_Expert, int p_idCur, DirectPlanning.eTypeMethodeCalcul p_Type, bool p_Activation)
        {
            frmPickerLibre frm = new frmPickerLibre(_oBag);
            Rectangle rec;

            int iRetour = p_idCur;

            frm.ds_ListeCodes = _oPlanning.dsMethodesCalcul;
            frm.Nom_DataTable = _oPlanning.dsMethodesCalcul.METHODES_CALCUL.TableName;
            frm.Nom_Colonne_Code = "ID";
            frm.Nom_Colonne_Libelle = "LIBELLE";
            frm.Largeur_Colonne_Code = 60;
            frm.FiltreGrille = "FLAG_ACTIF = 1 AND TYPE = " + ((int)p_Type).ToString();
            frm.Options_Visible = false;
            frm.Titre = _oBag.Local.GetText(Asy.Id_Res, "_#3617", "Sélection d'une formule programmable");
            frm.SelectionMultiplePermise = false;

            // Positionne le control par rapport aux coordonnées de la fenêtre
            rec = p_txt_Expert.RectangleToScreen(p_txt_Expert.ClientRectangle);
            rec.X += p_txt_Expert.Width - frm.Width;
            rec.Y -= frm.Height;

            frm.Location = rec.Location;
            frm.Code_Initial = p_idCur.ToString();

            frm.Ajoute_Colonne(0, "ID", "ID", typeof(int), true, 100);
            frm.Ajoute_Colonne(1, "LIBELLE", _oBag.Local.GetText(Asy.Id_Res, "_#3040", "Libellé"), typeof(string), true, -1);
            frm.Ajoute_Colonne(2, "ORDRE", "ORDRE", typeof(int), false, 100);

            frm.Tri = "ORDRE";
            frm.Formulaire_Configurer();

            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                if (frm.Code_Choisi.Length == 0)
                {
                    // Si utilisateur revient sur null , on remet la valeur initial
                    iRetour = -1;
                }
                else
                {
                    if (!int.TryParse(frm.Code_Choisi[0], out iRetour))
                    {
                        iRetour = -1;
                    }
                }
            }
            else if (p_Activation)
            {
                // Si utilisateur nettoie le picker contrainte, on remet la valeur initiale.
                iRetour = -1;
            }

            frm.Dispose();

            return iRetour;
        }

        /// <summary>
        /// Opens the formula for display only, in client execution context, with no type filter.
        /// </summary>
        private void f_Affiche_Detail_Methode_Calcul(int p_idMethode)
        {
            // Ouvre le formulaire pour affichage de la formule en lecture seulement
            frmDetailMethodeCalcul frm = new frmDetailMethodeCalcul(this._oBag, this._oPlanning, null);
            frm.Formulaire_Configurer(DirectPlanning.eModeSaisie.Consultation, DirectPlanning.eTypeMethodeCalcul.undefined, (long)p_idMethode, DirectPlanning.eContexteExecution.Client);
            frm.ShowDialog(this);

            frm.Dispose();
        }

        /// <summary>
        /// Once loading is over, stores the sender zone's value in the gestion object under its
        /// zone number and redraws the zone with its children.
        /// </summary>
        private void Changement_CodePicker(object sender, EventArgs e)
        {
            if (_blnchargementFormulaire)
            {
                return;
            }

            ctlSaisieZoneParametrable ctlSaisieZoneParametrable;

            ctlSaisieZoneParametrable = (ctlSaisieZoneParametrable)sender;
            ClasseGestion.set_Donnee_Param(ctlSaisieZoneParametrable.Numero_Zone, ctlSaisieZoneParametrable.Valeur);

            ctlSaisieZoneParametrable.Invalidate(true);
        }

        private TimeSpan getTimeSpan(string p_text)
        {
            TimeSpan ts;
            if (!TimeSpan.TryParse(p_text, out ts))
            {
                string[] parts = p_text.Split(':');
                if (parts.Length == 2)
                {
                    ts = TimeSpan.FromMinutes(Convert.ToInt32(parts[0]) * 60 + Convert.ToInt32(parts[1]));
                }
                else
                {
                    ts = TimeSpan.FromMinutes(0);
                }
            }

            return ts;
        }

        #endregion

        #region Gestion des événements des contrôles

        /// <summary>
        /// The technical panel is shown or hidden on every activation, hidden in service mode.
        /// </summary>
        private void frmDetailRessource_Activated(object sender, EventArgs e)
        {
            this.pnl_Donnees_Technique.Visible = !_oPlanning.Mode_Service;
        }

        /// <summary>
        /// Opening the Notes tab puts the focus in the note and the caret at the end of its text.
        /// </summary>
        private void ongr_Ressource_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.ongr_Ressource.SelectedTab == this.ong_Memo)
            {
                txt_Note.Select();
                txt_Note.Focus();
                txt_Note.VsRichTextBox1.SelectionStart = this.txt_Note.BoxText.Length;
            }
        }

        /// <summary>
        /// The flag is written into ClasseGestion even while loading. The read-only rules are only
        /// reapplied once the form is loaded.
        /// </summary>
        private void chk_Calcul_Automatique_CheckedChanged(object sender, EventArgs e)
        {
            ClasseGestion.Calcul_Automatique = chk_Calcul_Automatique.Checked;
            if (_FormulaireCharge)
            {
                this.Formulaire_Agencer();
            }
        }

        private void txt_Section_LeftButtonClick(object sender, EventArgs e)
        {
            Action_Ouvrir_Fenetre_Detail_Groupe();
        }

        /// <summary>
        /// After a new unit to produce is stored, the cadence unit, operating unit, cadence, setup
        /// time, waste percentage, automatic calculation flag and default operation are read back
        /// from ClasseGestion and shown, then the rules are reapplied.
        /// </summary>
        private void txt_Cod_Unite_Oeuvre_Prod_Changement_Code(object sender, EventArgs e)
        {
            if (_FormulaireCharge)
            {
                ClasseGestion.Code_Unite_Oeuvre_A_Produire = txt_Cod_Unite_Oeuvre_Prod.GetCode();
                txt_Cod_Unite_Oeuvre_Cad.SetCode(ClasseGestion.Code_Unite_Oeuvre_Cadence);
                txt_Cod_Unite_Oeuvre_Oper.SetCode(ClasseGestion.Code_Unite_Oeuvre_Operatoire);
                txt_Cadence.LabelUnite = txt_Cod_Unite_Oeuvre_Cad.GetLibelle() + " / h";
                txt_Cadence.Valeur = ClasseGestion.Cadence_Moyenne_Defaut;
                txt_Duree_Reglage.Valeur = ClasseGestion.Reglage_Defaut;
                txt_Pourcent_Gache.Valeur = ClasseGestion.Pourcentage_Gache_Variable;
                chk_Calcul_Automatique.Checked = ClasseGestion.Calcul_Automatique;
                txt_Cod_Operation_Def.SetCode(ClasseGestion.Code_Activite_Defaut);
                this.Formulaire_Agencer();
            }
        }

        private void txt_Cod_Unite_Oeuvre_Prod_LeftButtonClick(object sender, EventArgs e)
        {
            Action_Ouvrir_Fenetre_Detail_Unite_Oeuvre(txt_Cod_Unite_Oeuvre_Prod.GetCode());
        }


        private void txt_Cod_Operation_Def_LeftButtonClick(object sender, EventArgs e)
        {
            Action_Ouvrir_Fenetre_Detail_Operation();
        }

        /// <summary>
        /// Storing a new operating unit refreshes the cadence unit picker from ClasseGestion.
        /// </summary>
        private void txt_Cod_Unite_Oeuvre_Oper_Changement_Code(object sender, EventArgs e)
        {
            if (_FormulaireCharge)
            {
                ClasseGestion.Code_Unite_Oeuvre_Operatoire = txt_Cod_Unite_Oeuvre_Oper.GetCode();
                txt_Cod_Unite_Oeuvre_Cad.SetCode(ClasseGestion.Code_Unite_Oeuvre_Cadence);
                this.Formulaire_Agencer();
            }
        }

        private void txt_Cod_Unite_Oeuvre_Oper_LeftButtonClick(object sender, EventArgs e)
        {
            Action_Ouvrir_Fenetre_Detail_Unite_Oeuvre(txt_Cod_Unite_Oeuvre_Oper.GetCode());
        }

        /// <summary>
        /// Stores the cadence unit; Formulaire_Agencer then rebuilds the cadence unit label.
        /// </summary>
        private void txt_Cod_Unite_Oeuvre_Cad_Changement_Code(object sender, EventArgs e)
        {
            if (_FormulaireCharge)
            {
                ClasseGestion.Code_Unite_Oeuvre_Cadence = txt_Cod_Unite_Oeuvre_Cad.GetCode();
                this.Formulaire_Agencer();
            }
        }

        private void txt_Cod_Unite_Oeuvre_Cad_LeftButtonClick(object sender, EventArgs e)
        {
            Action_Ouvrir_Fenetre_Detail_Unite_Oeuvre(txt_Cod_Unite_Oeuvre_Cad.GetCode());
        }

        /// <summary>
        /// After loading, a validated cadence, setup time, default operation or waste value is
        /// pushed straight into ClasseGestion and the rules are reapplied; the three handlers below
        /// do the same for their field.
        /// </summary>
        private void txt_Cadence_Validated(object sender, EventArgs e)
        {
            if (_FormulaireCharge)
            {
                ClasseGestion.Cadence_Moyenne_Defaut = Convert.ToInt32(txt_Cadence.Valeur);
                this.Formulaire_Agencer();
            }
        }

        private void txt_Duree_Reglage_Validated(object sender, EventArgs e)
        {
            if (_FormulaireCharge)
            {
                // The cast requires a non-null Valeur.
                ClasseGestion.Reglage_Defaut = (int)txt_Duree_Reglage.Valeur;
                this.Formulaire_Agencer();
            }
        }


        private void txt_Cod_Operation_Def_Validated(object sender, EventArgs e)
        {
            if (_FormulaireCharge)
            {
                ClasseGestion.Code_Activite_Defaut = txt_Cod_Operation_Def.GetCode();
                this.Formulaire_Agencer();
            }
        }

        private void txt_Pourcent_Gache_Validated(object sender, EventArgs e)
        {
            if (_FormulaireCharge)
            {
                ClasseGestion.Pourcentage_Gache_Variable = (decimal)txt_Pourcent_Gache.Valeur;
                this.Formulaire_Agencer();
            }
        }

        /// <summary>
        /// Once shown, the form focuses the code box, whatever Formulaire_Configurer chose before.
        /// </summary>
        private void frmDetailRessource_Shown(object sender, EventArgs e)
        {
            txt_Cod.Focus();
        }


        /// <summary>
        /// Event adapter for the colour box's second right button.
        /// </summary>
        private void txt_Couleur_RightButton2Click(object sender, EventArgs e)
        {
            txt_Couleur_RightButton2Click();
        }

        #endregion
    }
}
