/*
 * Lists the "habitual" day types of the planning calendar (category 1) in a grid, lets the user
 * create, edit, duplicate, delete and recolour them, and can act as a picker that returns one
 * day-type code. Configuration happens through overrides the list base calls:
 * Formulaire_Initialiser adds the usage button, Formulaire_Generer_ListeChamp fixes the column
 * layout, and Formulaire_Configurer locks actions in consultation mode. Grid events and the
 * Action_* overrides load records through claAppGestionJour instances. Edits to day types used by
 * week types are gathered into three shared collections that the caller reads after the form
 * closes.
 */
namespace DirectPlanning.WinLayer
{
    using DirectPlanning.WinLayer.My.Resources;
    using DirectPlanning.AppLayer;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics;
    using System.Drawing;
    using System.Windows.Forms;
    using CalreVo.Controls;

    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public class frmListeJoursTypeV2 : frmAdvListeRoot
    {
        /// <summary>
        /// Designer container; disposed in Dispose only when it was created.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Usage toolbar button; stays null until Formulaire_Initialiser runs, so
        /// Cas_Emploi_Visible and the handler helpers must not be relied on before then.
        /// </summary>
        private ToolStripItem _tsEmploi;
        /// <summary>
        /// Day-type code to preselect on input and to return in selection mode; empty means no
        /// selection.
        /// </summary>
        private string _strJourSelection;
        /// <summary>
        /// Long-lived management object used for colour changes and deletion; its message events
        /// are routed to this form's message boxes.
        /// </summary>
        private claAppGestionJour _ClaJourType;
        /// <summary>
        /// Set only in Action_Modifier when a saved edit touches a day type that week types use; it
        /// is never reset to false.
        /// </summary>
        private bool _blnActualisePlanning;
        private bool _blnAfficheFerie;
        /// <summary>
        /// The next three collections only grow and are never cleared. Codes are appended without a
        /// duplicate check, so editing the same day type twice adds its week codes twice.
        /// </summary>
        private List<string> _lstSemainesModifiees;
        private List<string> _lstCalendriersModifies;
        private Dictionary<string, List<DateTime>> _lstDatesCalendriersModifiees;

        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager ComponentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(frmListeJoursTypeV2));
            this.pan_Bas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gri_Liste)).BeginInit();
            base.SuspendLayout();
            //
            // pan_Bas
            //
            this.pan_Bas.Location = new System.Drawing.Point(0, 391);
            this.pan_Bas.Size = new System.Drawing.Size(784, 36);
            //
            // btn_Fermer
            //
            this.btn_Fermer.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btn_Fermer.Location = new System.Drawing.Point(697, 6);
            //
            // grf_Liste
            //
            this.grf_Liste.BtnVisible = true;
            this.grf_Liste.Size = new System.Drawing.Size(784, 24);
            //
            // gri_Liste
            //
            this.gri_Liste.Size = new System.Drawing.Size(784, 310);
            //
            // pnl_Filtres
            //
            this.pnl_Filtres.Size = new System.Drawing.Size(784, 30);
            //
            // btn_Selectionner
            //
            this.btn_Selectionner.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btn_Selectionner.Location = new System.Drawing.Point(610, 6);
            //
            // frmListeJoursTypeV2
            //
            this.Affiche_Bouton_Colonnes = true;
            this.Affiche_Bouton_Couleur = true;
            this.Affiche_Bouton_Recherche_Taches = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.ClientSize = new System.Drawing.Size(784, 449);
            this.Icon = ((System.Drawing.Icon)(ComponentResourceManager.GetObject("$this.Icon")));
            this.Name = "frmListeJoursTypeV2";
            this.ShowIcon = true;
            this.Controls.SetChildIndex(this.pan_Bas, 0);
            this.Controls.SetChildIndex(this.pnl_Filtres, 0);
            this.Controls.SetChildIndex(this.grf_Liste, 0);
            this.Controls.SetChildIndex(this.gri_Liste, 0);
            this.pan_Bas.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gri_Liste)).EndInit();
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmListeJoursTypeV2_Closing);
            base.ResumeLayout(false);
            this.PerformLayout();
        }

        #region " Constructeur "

        /// <summary>
        /// Points the inherited list machinery at the JOUR_TYPE table of the calendar dataset,
        /// sorted by ORDRE, with a permanent filter that keeps only category 1 rows. Then it
        /// creates the management object and subscribes to its message events.
        /// </summary>
        public frmListeJoursTypeV2(claBag p_oBag, DirectPlanning.AppLayer.ClaAppPlanning p_oPlanning)
            : base(p_oBag, p_oPlanning)
        {
            InitializeComponent();
            // Inactive-record handling is off, and the colour column index stays -1 until
            // Formulaire_Generer_ListeChamp fixes it at 0.
            _blnGestionInactif = false;
            _ColumnIdx_Couleur = -1;
            _dsSource = _oPlanning.dsCalendrier;
            _strMapping = _oPlanning.dsCalendrier.JOUR_TYPE.TableName;
            _strTri = _oPlanning.dsCalendrier.JOUR_TYPE.ORDREColumn.ColumnName;
            _strNomColonneFiltre = "";
            _strFiltrePermanent = _oPlanning.dsCalendrier.JOUR_TYPE.CATEGORIE_JOUR_TYPEColumn.ColumnName + " = 1";
            _strFiltre = "";
            _blnAfficheBoutonOrdre = true;

            _strJourSelection = "";
            _ClaJourType = new claAppGestionJour(_oBag, _oPlanning);
            f_AddHandlers_Message();
            this.Affiche_Bouton_Recherche_Taches = false;
            // Public holidays start visible, which matches the permanent filter set above.
            _blnAfficheFerie = true;
            _lstSemainesModifiees = new List<string>();
            _lstCalendriersModifies = new List<string>();
            _lstDatesCalendriersModifiees = new Dictionary<string, List<DateTime>>();
        }
        /// <summary>
        /// Liste des dates de calendriers pour lesquels un jour ferie a ete modifie
        /// </summary>
        public Dictionary<string, List<DateTime>> ListeDatesCalendrierModifiees
        {
            get
            {
                return _lstDatesCalendriersModifiees;
            }
        }
        /// <summary>
        /// Retourne la liste des semaines modifiees
        /// </summary>
        public List<string> ListeSemainesModifiees
        {
            get
            {
                return _lstSemainesModifiees;
            }
        }
        /// <summary>
        /// Retourne la liste des calendriers qui ont ete modifies via la modification de la semaine
        /// type sur la liste de jours
        /// </summary>
        public List<string> ListeCalendriersModifies
        {
            get
            {
                return _lstCalendriersModifies;
            }
        }

        /// <summary>
        /// Code du jour selectionné
        /// </summary>
        /// <value>code de jour</value>
        /// <returns>code de jour</returns>
        public string Code_Jour_Selectionner
        {
            get
            {
                return _strJourSelection;
            }
            set
            {
                _strJourSelection = value;
                Selection_Jour();
            }
        }

        /// <summary>
        /// Shows or hides the usage button; throws if called before Formulaire_Initialiser has
        /// created the button.
        /// </summary>
        public bool Cas_Emploi_Visible
        {
            get
            {
                return _tsEmploi.Visible;
            }
            set
            {
                _tsEmploi.Visible = value;
            }
        }
        /// <summary>
        /// Modification du type de journée (travaillée ou non)
        /// Retourne vrai à l'appelant pour ,si vrai, actualise la vue planning
        /// </summary>
        public bool Actualise_Planning
        {
            get
            {
                return _blnActualisePlanning;
            }
        }
        /// <summary>
        /// Condition de filtre permettant de filtrer les jours fériés
        /// </summary>
        public bool Affiche_Ferie
        {
            get
            {
                return _blnAfficheFerie;
            }
            set
            {
                _blnAfficheFerie = value;
                if (!value)
                {
                    // Only the filter string is replaced here; nothing in this class reapplies the
                    // filter to the grid.
                    _strFiltrePermanent = "COD_JOUR_TYPE <> 'JT_FERIE' and CATEGORIE_JOUR_TYPE = 1";
                }
                else
                {
                    _strFiltrePermanent = "CATEGORIE_JOUR_TYPE = 1";
                }
            }
        }

        #endregion

        #region " Formulaire "

        /// <summary>
        /// Fonction d'initialisation du formulaire
        /// </summary>
        public override bool Formulaire_Initialiser()
        {
            //On ne doit plus pouvoir sélectionner de colonnes
            this.Affiche_Bouton_Colonnes = false;
            this.Affiche_Bouton_Couleur = true;

            _tsEmploi = new ToolStripButton();
            f_AddHandlers_Emploi();
            _tsEmploi.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1526", "Cas d'emploi");
            _tsEmploi.Alignment = ToolStripItemAlignment.Right;
            _tsEmploi.Image = Images.Cas_emploi_16;
            ts_bar_Liste.Items.Insert(0, _tsEmploi);
            if (!base.Formulaire_Initialiser())
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// After base configuration, consultation mode turns off new, duplicate and delete in both
        /// the toolbar and the popup menu. In selection mode it also hides the whole toolbar. The
        /// delete state is then recomputed for the current row.
        /// </summary>
        public override bool Formulaire_Configurer(eModeSaisie p_Mode)
        {
            if (!base.Formulaire_Configurer(p_Mode))
            {
                return false;
            }
            if (p_Mode == eModeSaisie.Consultation)
            {
                //Impossible de rien faire
                if (_blnModeSelection)
                {
                    ts_bar_Liste.Visible = false;
                }
                ts_btn_Liste_Dupliquer.Enabled = false;
                ts_btn_Liste_Nouveau.Enabled = false;
                ts_btn_Liste_Supprimer.Enabled = false;
                ts_pop_Liste_Dupliquer.Enabled = false;
                ts_pop_Liste_Nouveau.Enabled = false;
                ts_pop_Liste_Supprimer.Enabled = false;
                // Clearing this flag keeps Grille_Selection_Change from re-enabling deletion
                // later.
                _blnAfficheBoutonSupprimer = false;
            }
            Grille_Selection_Change();
            grf_Liste.BtnVisible = false;
            return true;
        }

        /// <summary>
        /// Fixes the grid layout: colour swatch at 0, order number at 1, code at 2, label at 3, and
        /// the four shift flags at 4 to 7 only when the registry enables them. _IdxColonneCode and
        /// the column numbers tested in Grille_FormatterCellules depend on this order, so keep them
        /// in step with it.
        /// </summary>
        protected override bool Formulaire_Generer_ListeChamp()
        {
            if (!base.Formulaire_Generer_ListeChamp())
            {
                return false;
            }
            var _with1 = _tabListeColonnes;

            //Colonne couleur
            Colonne col;

            col = _with1.Find(_oPlanning.dsCalendrier.JOUR_TYPE.COULEURColumn.ColumnName);
            col.strTitre = "";
            col.blnVisible = true;
            col.blnModifiable = false;
            col.typType = typeof(int);
            col.blnValeurVisible = false;
            col.blnFiltreVisible = false;
            col.intWidth = 50;
            _ColumnIdx_Couleur = 0;
            _with1.Set_Ordre_Colonne(col, 0);

            //N° d'ordre
            col = _with1.Find(_oPlanning.dsCalendrier.JOUR_TYPE.ORDREColumn.ColumnName);
            col.strTitre = _oBag.Local.GetText(Asy.Id_Res, "_#2845", "#");
            col.ZeroValue = eTextBoxZero.ZeroYesHide;
            col.typType = typeof(int);
            col.blnVisible = true;
            col.blnModifiable = false;
            col.blnFiltreVisible = false;
            col.intWidth = 30;
            _with1.Set_Ordre_Colonne(col, 1);

            //Code du jour type
            col = _with1.Find(_oPlanning.dsCalendrier.JOUR_TYPE.COD_JOUR_TYPEColumn.ColumnName);
            col.strTitre = _oBag.Local.GetText(Asy.Id_Res, "_#2292", "Code");
            col.blnVisible = true;
            col.blnModifiable = false;
            col.typType = typeof(string);
            col.blnValeurVisible = true;
            col.intWidth = 100;
            _IdxColonneCode = 2;
            _with1.Set_Ordre_Colonne(col, 2);

            //Libellé
            col = _with1.Find(_oPlanning.dsCalendrier.JOUR_TYPE.LIB_JOUR_TYPEColumn.ColumnName);
            col.strTitre = _oBag.Local.GetText(Asy.Id_Res, "_#0931", "Libellé");
            col.typType = typeof(string);
            col.blnVisible = true;
            col.blnModifiable = false;
            col.intWidth = 200;
            col.blnFiltreVisible = true;
            col.blnAutoSize = true;
            _with1.Set_Ordre_Colonne(col, 3);

            // Convert.ToBoolean turns a null registry value into false, which hides the shift
            // columns; a non-boolean string would throw.
            if (Convert.ToBoolean(_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.ouvertureGlobale, ecleSysRegistre_Calendrier.FactionActivées)))
            {
                col = _with1.Find(_oPlanning.dsCalendrier.JOUR_TYPE.FLAG_FACTION_MATIN_ACTIVEColumn.ColumnName);
                col.strTitre = _oBag.Local.GetText(Asy.Id_Res, "_#3118", "Matin");
                col.intWidth = 50;
                col.blnVisible = true;
                col.blnModifiable = false;
                col.blnFiltreVisible = true;
                col.typType = typeof(bool);
                col.ZeroValue = eTextBoxZero.ZeroYesHide;
                col.blnAutoSize = false;
                _with1.Set_Ordre_Colonne(col, 4);

                col = _with1.Find(_oPlanning.dsCalendrier.JOUR_TYPE.FLAG_FACTION_APRESMIDI_ACTIVEColumn.ColumnName);
                col.strTitre = _oBag.Local.GetText(Asy.Id_Res, "_#3132", "Après midi");
                col.intWidth = 60;
                col.blnVisible = true;
                col.blnModifiable = false;
                col.blnFiltreVisible = true;
                col.typType = typeof(bool);
                col.ZeroValue = eTextBoxZero.ZeroYesHide;
                col.blnAutoSize = false;
                _with1.Set_Ordre_Colonne(col, 5);

                col = _with1.Find(_oPlanning.dsCalendrier.JOUR_TYPE.FLAG_FACTION_NUIT_ACTIVEColumn.ColumnName);
                col.strTitre = _oBag.Local.GetText(Asy.Id_Res, "_#3120", "Nuit");
                col.intWidth = 50;
                col.blnVisible = true;
                col.blnModifiable = false;
                col.blnFiltreVisible = true;
                col.typType = typeof(bool);
                col.ZeroValue = eTextBoxZero.ZeroYesHide;
                col.blnAutoSize = false;
                _with1.Set_Ordre_Colonne(col, 6);

                col = _with1.Find(_oPlanning.dsCalendrier.JOUR_TYPE.FLAG_FACTION_JOUR_ACTIVEColumn.ColumnName);
                col.strTitre = _oBag.Local.GetText(Asy.Id_Res, "_#0649", "Jour");
                col.intWidth = 50;
                col.blnVisible = true;
                col.blnModifiable = false;
                col.blnFiltreVisible = true;
                col.typType = typeof(bool);
                col.ZeroValue = eTextBoxZero.ZeroYesHide;
                col.blnAutoSize = false;
                _with1.Set_Ordre_Colonne(col, 7);
            }
            else
            {
                col = _with1.Find(_oPlanning.dsCalendrier.JOUR_TYPE.FLAG_FACTION_MATIN_ACTIVEColumn.ColumnName);
                col.blnVisible = false;
                col = _with1.Find(_oPlanning.dsCalendrier.JOUR_TYPE.FLAG_FACTION_APRESMIDI_ACTIVEColumn.ColumnName);
                col.blnVisible = false;
                col = _with1.Find(_oPlanning.dsCalendrier.JOUR_TYPE.FLAG_FACTION_NUIT_ACTIVEColumn.ColumnName);
                col.blnVisible = false;
                col = _with1.Find(_oPlanning.dsCalendrier.JOUR_TYPE.FLAG_FACTION_JOUR_ACTIVEColumn.ColumnName);
                col.blnVisible = false;
            }

            //Pas visible mais utilisé pour le filtre
            col = _with1.Find(_oPlanning.dsCalendrier.JOUR_TYPE.CATEGORIE_JOUR_TYPEColumn.ColumnName);
            col.blnVisible = false;

            return true;
        }

        /// <summary>
        /// Re-reads the usage button caption and sets the window title in the current language
        /// after the base localisation.
        /// </summary>
        protected override void Formulaire_Localiser()
        {
            base.Formulaire_Localiser();
            _tsEmploi.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1526", "Cas d'emploi");
            Text = _oBag.Local.GetText(Asy.Id_Res, "_#1527", "Liste des jours types");
        }

        /// <summary>
        /// For the code and label cells, loads the row's day type in a fresh read-only instance and
        /// paints non-deletable types blue and deletable ones black. If the code is blank or
        /// loading fails, the brush set by the base is left as it is. This runs once per formatted
        /// cell.
        /// </summary>
        protected override void Grille_FormatterCellules(object sender, VSFormatCellEventArgs e)
        {
            base.Grille_FormatterCellules(sender, e);

            claAppGestionJour classe = new claAppGestionJour(_oBag, _oPlanning);
            classe.Lecture_Seule = true;

            if ((e.Column == 3) | (e.Column == 2))
            {
                if (gri_Liste[e.Row, _IdxColonneCode].ToString().Trim().Length > 0)
                {
                    classe.Decharger();
                    if (classe.Charger(gri_Liste[e.Row, _IdxColonneCode]))
                    {
                        if (!classe.Enregistrement.FLAG_SUPPRIMABLE)
                        {
                            e.ForeBrush = Brushes.Blue;
                        }
                        else
                        {
                            e.ForeBrush = Brushes.Black;
                        }
                    }
                    classe.Decharger();
                }
            }
        }
        /// <summary>
        /// Enables delete in the toolbar and popup only when the current day type loads, is flagged
        /// deletable, deletion display is allowed and the form is not in consultation mode. If
        /// loading fails, both buttons keep their previous state.
        /// </summary>
        protected override void Grille_Selection_Change()
        {
            base.Grille_Selection_Change();

            // No current row, for example in an empty or fully filtered list: nothing is
            // evaluated.
            if (gri_Liste.CurrentRowIndex < 0)
            {
                return;
            }

            claAppGestionJour classe = new claAppGestionJour(_oBag, _oPlanning);

            classe.Lecture_Seule = true;

            if (gri_Liste.CurrentRowIndex >= 0 && gri_Liste[gri_Liste.CurrentRowIndex, _IdxColonneCode].ToString().Trim().Length > 0)
            {
                if (classe.Charger(gri_Liste[gri_Liste.CurrentRowIndex, _IdxColonneCode]))
                {
                    // & binds tighter than &&, so the null check guards both the deletable flag
                    // and the display flag.
                    if (classe.Enregistrement != null && classe.Enregistrement.FLAG_SUPPRIMABLE & _blnAfficheBoutonSupprimer)
                    {
                        ts_btn_Liste_Supprimer.Enabled = _ModeSaisie != eModeSaisie.Consultation;
                        ts_pop_Liste_Supprimer.Enabled = _ModeSaisie != eModeSaisie.Consultation;
                    }
                    else
                    {
                        ts_pop_Liste_Supprimer.Enabled = false;
                        ts_btn_Liste_Supprimer.Enabled = false;
                    }
                }
                // The read-only instance is cancelled and unloaded whether or not loading
                // succeeded.
                classe.Annuler();
                classe.Decharger();
                // While the form is still loading, selection changes leave a code preset through
                // Code_Jour_Selectionner untouched.
                if (_blnFormulaireCharger)
                {
                    _strJourSelection = gri_Liste[gri_Liste.CurrentRowIndex, _IdxColonneCode].ToString();
                }
            }
            gri_Liste.Refresh();
            classe = null;
        }
        #endregion

        #region " Gestion des actions de fenêtres "
        /// <summary>
        /// Action de gestion des couleurs
        /// </summary>
        protected override void Action_Gestion_Couleur(eTypeActionCouleur eTypeActionCouleur)
        {
            if (!_ClaJourType.Action_Gestion_Couleur(eTypeActionCouleur))
            {
                //Erreur
                string strMsg = _oBag.Local.GetText(Asy.Id_Res, "_#2253", "Une erreur est survenue lors de la modification des couleurs");
                string strTitre = _oBag.Local.GetText(Asy.Id_Res, "_#2254", "Problème interne");
                MessageBox.Show(this, strMsg, strTitre, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                //Tout est ok
                _SaisieEnregistree = true;
            }
        }

        /// <summary>
        /// In selection mode under consultation, opening a row returns its code with an OK result
        /// instead of opening the detail form. Otherwise the detail form opens as a duplicate, an
        /// edit, or read-only for consultation. After a confirmed change, the week types using the
        /// day type and their calendars are recorded for the caller.
        /// </summary>
        protected override void Action_Modifier(bool p_Dupliquer, object p_Code)
        {
            if (_ModeSaisie == eModeSaisie.Consultation && _blnModeSelection)
            {
                _strJourSelection = (string)p_Code;
                Close();
                DialogResult = DialogResult.OK;
                return;
            }
            frmDetailJourTypeV2 formulaire;
            formulaire = new frmDetailJourTypeV2(_oBag, _oPlanning, this);
            if (p_Dupliquer)
            {
                formulaire.Formulaire_Configurer(eModeSaisie.Duplication, p_Code);
            }
            else
            {
                if (_ModeSaisie != eModeSaisie.Consultation)
                {

                    formulaire.Formulaire_Configurer(eModeSaisie.Modification, p_Code);
                }
                else
                {
                    formulaire.Formulaire_Configurer(eModeSaisie.Consultation, p_Code);
                }
            }
            formulaire.Categorie = eJourType.Habituel;
            if (formulaire.ShowDialog(this) == DialogResult.OK)
            {
                gri_Liste.Refresh();
                // Example: if the edited day type appears in week types S1 and S2, both codes are
                // appended and the calendars using each week are added, all from DateTime.MinValue
                // on.
                if (formulaire.Donnees_Modifiees && formulaire.ClasseGestion.getListeSemaineEmploi().Length>0)
                {
                    _blnActualisePlanning = true;
                    foreach (dsCalendrier.SEMAINE_TYPERow rowSemaine in formulaire.ClasseGestion.getListeSemaineEmploi())
                    {
                        _lstSemainesModifiees.Add(rowSemaine.COD_SEMAINE_TYPE);
                        _lstCalendriersModifies.AddRange(
                            claAppGestionCalendrier.GetListeCalendriersEmploiSemaine(rowSemaine.COD_SEMAINE_TYPE, _oPlanning, DateTime.MinValue, _lstDatesCalendriersModifiees));
                    }
                }
            }
            // The detail form's management object is unloaded and the form disposed on both the OK
            // and the cancel paths.
            formulaire.ClasseGestion.Decharger();
            formulaire.Dispose();
            formulaire = null;
        }
        /// <summary>
        /// Opens the detail form in add mode with an empty code and the habitual category. Unlike
        /// edits, new day types are not tracked in the modified-week lists.
        /// </summary>
        protected override void Action_Nouveau()
        {
            frmDetailJourTypeV2 formulaire = new frmDetailJourTypeV2(_oBag, _oPlanning, this);
            formulaire.Categorie = eJourType.Habituel;
            formulaire.Formulaire_Configurer(eModeSaisie.Ajout, "");

            if (formulaire.ShowDialog(this) == DialogResult.OK)
            {
                gri_Liste.Refresh();
            }
            formulaire.ClasseGestion.Decharger();
            formulaire.Dispose();
        }

        /// <summary>
        /// Loads the day type into the shared management object, calls Valider with a return code
        /// that is never read, then deletes it and reloads the list on success. The object is
        /// unloaded even when loading fails.
        /// </summary>
        protected override void Action_Supprimer(object p_Code)
        {
            if (_ClaJourType.Charger(p_Code))
            {
                int intReturn = -1;
                _ClaJourType.Valider(ref intReturn);

                if (_ClaJourType.Supprimer())
                {
                    Formulaire_Raffraichir_Liste();
                    gri_Liste.Refresh();
                }
            }
            _ClaJourType.Decharger();
        }

        #endregion

        #region " Evenements "

        /// <summary>
        /// Opens the usage dialog for the current row's code. It needs a current row whose first
        /// cell is not blank; otherwise the dialog is created and disposed without being shown.
        /// </summary>
        private void _tsEmploi_Click(object sender, System.EventArgs e)
        {
            frmCasEmploiCalendrier fCalendrier = new frmCasEmploiCalendrier(_oBag, _oPlanning);
            if (gri_Liste.CurrentRowIndex >= 0 && gri_Liste[gri_Liste.CurrentRowIndex, 0].ToString().Trim().Length > 0)
            {
                fCalendrier.Formulaire_Configurer(_ModeSaisie, eTypeEmploi.Jour_Type, gri_Liste[gri_Liste.CurrentRowIndex, _IdxColonneCode].ToString());
                fCalendrier.ShowDialog(this);
            }
            fCalendrier.Dispose();
        }
        /// <summary>
        /// Called right after the button is created in Formulaire_Initialiser; the null check makes
        /// an earlier call do nothing.
        /// </summary>
        private void f_AddHandlers_Emploi()
        {
            if (_tsEmploi != null)
            {
                _tsEmploi.Click += _tsEmploi_Click;
            }
        }

        /// <summary>
        /// Mirrors f_AddHandlers_Emploi and runs from the Closing handler.
        /// </summary>
        private void f_RemoveHandlers_Emploi()
        {
            if (_tsEmploi != null)
            {
                _tsEmploi.Click -= _tsEmploi_Click;
            }
        }
        #endregion

        #region "Méthodes"
        /// <summary>
        /// Linear scan over the visible view rows with an exact, case-sensitive comparison against
        /// the code column. The first match is selected; a blank code or no match leaves the
        /// selection unchanged.
        /// </summary>
        private void Selection_Jour()
        {
            if (_strJourSelection.Trim().Length > 0)
            {
                for (int i = 0; i <= _dv_Liste.Count - 1; i++)
                {
                    if ((string)gri_Liste[i, _IdxColonneCode] == _strJourSelection)
                    {
                        gri_Liste.Select(i);
                        break;
                    }
                }
            }
        }
        #endregion

        #region " classe gestion "

        /// <summary>
        /// Displays a message requested by the management object, owned by this form, and writes
        /// the button the user chose into p_Args.Retour so the caller can act on the answer.
        /// </summary>
        private void _ClaJourType_Message(string p_strMessage, string p_strTitre, MessageBoxButtons p_Boutons, MessageBoxOptions p_Options, MessageBoxDefaultButton p_BouttonDefaut, MessageBoxIcon p_Icon, AppGestionArg p_Args)
        {
            p_Args.Retour = MessageBox.Show(this, p_strMessage, p_strTitre, p_Boutons, p_Icon, p_BouttonDefaut, p_Options);
        }

        /// <summary>
        /// Short variant without default-button or options arguments; the user's answer is returned
        /// through p_Args the same way.
        /// </summary>
        private void _ClaJourType_Message_Court(string p_strMessage, string p_strTitre, MessageBoxButtons p_Boutons, MessageBoxIcon p_Icon, AppGestionArg p_Args)
        {
            p_Args.Retour = MessageBox.Show(this, p_strMessage, p_strTitre, p_Boutons, p_Icon);
        }
        /// <summary>
        /// Subscribes both message events once, from the constructor; calling it again would show
        /// each message twice.
        /// </summary>
        private void f_AddHandlers_Message()
        {
            if (_ClaJourType != null)
            {
                _ClaJourType.Message += _ClaJourType_Message;
                _ClaJourType.Message_Court += _ClaJourType_Message_Court;
            }
        }
        private void f_RemoveHandlers_Message()
        {
            if (_ClaJourType != null)
            {
                _ClaJourType.Message -= _ClaJourType_Message;
                _ClaJourType.Message_Court -= _ClaJourType_Message_Court;
            }

        }
        #endregion

        #region " destructeurs"
        ~frmListeJoursTypeV2()
        {
        }

        /// <summary>
        /// Detaches the usage button and the message events before the form closes, undoing the
        /// subscriptions made at construction and initialisation.
        /// </summary>
        private void frmListeJoursTypeV2_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            f_RemoveHandlers_Emploi();
            f_RemoveHandlers_Message();
        }
        #endregion
    }
}
