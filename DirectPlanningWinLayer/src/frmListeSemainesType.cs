/*
 * Lists the standard week types of SEMAINE_TYPE in dsCalendrier and either returns a chosen code
 * or edits weeks through frmDetailSemaineTypeV2. In selection mode with consultation, opening a
 * row stores its code and closes with OK, and the caller reads Code_Semaine_Selectionner.
 * Otherwise, every detail form opened by f_Ouvrir_Detail merges its changed weeks, calendars and
 * per-calendar dates into lists kept for the life of this form, without duplicates. It also sets
 * Actualise_Planning once any detail reports it. A single claAppGestionSemaine serves colour
 * handling and deletion, and its messages are shown on this form until Dispose unhooks them.
 */
namespace DirectPlanning.WinLayer
{
    using DirectPlanning.WinLayer.My.Resources;
    using DirectPlanning.AppLayer;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    using CalreVo.Controls;

    /// <summary>
    /// Liste des semaines types standard (les semaines exceptionnelles propres à un calendrier n'y
    /// sont pas). En mode sélection (Mode_Selection), ouvrir une ligne rend son code à l'appelant
    /// (Code_Semaine_Selectionner) ; sinon la fiche frmDetailSemaineTypeV2 s'ouvre, et les semaines,
    /// calendriers et dates touchés par ses modifications sont gardés pour actualiser le planning.
    /// </summary>
    public class frmListeSemainesType : frmAdvListeRoot
    {
        private IContainer components;
        private ToolStripButton _tsEmploi;
        /// <summary>
        /// Never null: the setter turns null into an empty string, and once the form is loaded
        /// Grille_Selection_Change keeps it in step with the current row.
        /// </summary>
        private string _strSemaineSelection = string.Empty;
        private readonly claAppGestionSemaine _ClaSemaineType;
        /// <summary>
        /// Only ever set to true, when a detail form reports Actualise_Planning.
        /// </summary>
        private bool _blnActualisePlanning;
        private readonly List<string> _lstSemainesModifiees = new List<string>();
        private readonly List<string> _lstCalendriersModifies = new List<string>();
        /// <summary>
        /// Keyed by calendar code; each list holds distinct dates.
        /// </summary>
        private readonly Dictionary<string, List<DateTime>> _lstDatesCalendriersModifiees = new Dictionary<string, List<DateTime>>();

        public frmListeSemainesType(claBag p_oBag, ClaAppPlanning p_oPlanning) : base(p_oBag, p_oPlanning)
        {
            InitializeComponent();
            _dsSource = _oPlanning.dsCalendrier;
            _strMapping = _oPlanning.dsCalendrier.SEMAINE_TYPE.TableName;
            _NomColonneCode = _oPlanning.dsCalendrier.SEMAINE_TYPE.COD_SEMAINE_TYPEColumn.ColumnName;
            _strTri = _NomColonneCode;
            // Only rows whose category equals claAppGestionSemaine.CATEGORIE_STANDARD are listed.
            _strFiltrePermanent = "CATEGORIE_SEMAINE_TYPE = " + claAppGestionSemaine.CATEGORIE_STANDARD;
            _ClaSemaineType = new claAppGestionSemaine(_oBag, _oPlanning);
            // Hooked here and unhooked in Dispose.
            _ClaSemaineType.Message_Court += _ClaSemaineType_Message_Court;
            Affiche_Bouton_Recherche_Taches = false;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _ClaSemaineType.Message_Court -= _ClaSemaineType_Message_Court;
                // components may be null, since InitializeComponent never creates it.
                components?.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            Affiche_Bouton_Couleur = true;
            ClientSize = new System.Drawing.Size(584, 449);
            Name = "frmListeSemainesType";
            ShowIcon = false;
            ResumeLayout(false);
        }

        /// <summary>Code de la semaine type choisie ; le donner sélectionne sa ligne.</summary>
        public string Code_Semaine_Selectionner
        {
            get { return _strSemaineSelection; }
            set
            {
                // Setting the code also moves the grid to its row through
                // Formulaire_Raffraichir_Liste.
                _strSemaineSelection = value ?? string.Empty;
                Formulaire_Raffraichir_Liste(_strSemaineSelection);
            }
        }

        /// <summary>Vrai quand une semaine type employée par un calendrier a été modifiée : le planning est à actualiser.</summary>
        public bool Actualise_Planning => _blnActualisePlanning;

        /// <summary>
        /// The lists are returned as they are, not copied, so the caller sees everything merged
        /// until then.
        /// </summary>
        public List<string> ListeSemainesModifiees => _lstSemainesModifiees;

        public List<string> ListeCalendriersModifies => _lstCalendriersModifies;

        /// <summary>Lundis des semaines modifiées, par calendrier.</summary>
        public Dictionary<string, List<DateTime>> ListeDatesCalendrierModifiees => _lstDatesCalendriersModifiees;

        public override bool Formulaire_Initialiser()
        {
            Affiche_Bouton_Colonnes = false;
            // The usage button is created before the base initialisation and inserted first in the
            // toolbar, aligned right. Formulaire_Localiser and Grille_Selection_Change test it for
            // null because it does not exist until this runs.
            _tsEmploi = new ToolStripButton { Alignment = ToolStripItemAlignment.Right, Image = Images.Cas_emploi_16 };
            _tsEmploi.Click += _tsEmploi_Click;
            ts_bar_Liste.Items.Insert(0, _tsEmploi);
            return base.Formulaire_Initialiser();
        }

        public override bool Formulaire_Configurer(eModeSaisie p_Mode)
        {
            if (!base.Formulaire_Configurer(p_Mode))
                return false;
            // Un choix en consultation ne montre que la liste.
            if (p_Mode == eModeSaisie.Consultation && _blnModeSelection)
                ts_bar_Liste.Visible = false;
            // The filter button is hidden in every mode.
            grf_Liste.BtnVisible = false;
            // Run once after configuration so the usage button state and the selected code match
            // the initial current row.
            Grille_Selection_Change();
            return true;
        }

        protected override bool Formulaire_Generer_ListeChamp()
        {
            if (!base.Formulaire_Generer_ListeChamp())
                return false;
            dsCalendrier.SEMAINE_TYPEDataTable w_Table = _oPlanning.dsCalendrier.SEMAINE_TYPE;

            // COULEUR goes first as an untitled 50 px column with no value text and no filter.
            // _ColumnIdx_Couleur must be 0 to match this position.
            Colonne col = _tabListeColonnes.Find(w_Table.COULEURColumn.ColumnName);
            col.strTitre = "";
            col.blnVisible = true;
            col.blnValeurVisible = false;
            col.blnFiltreVisible = false;
            col.intWidth = 50;
            _ColumnIdx_Couleur = 0;
            _tabListeColonnes.Set_Ordre_Colonne(col, 0);

            col = _tabListeColonnes.Find(w_Table.COD_SEMAINE_TYPEColumn.ColumnName);
            col.strTitre = _oBag.Local.GetText(Asy.Id_Res, "_#2292", "Code");
            col.blnVisible = true;
            col.intWidth = 100;
            // The code is placed in column 1, so _IdxColonneCode is set to 1 to match.
            _IdxColonneCode = 1;
            _tabListeColonnes.Set_Ordre_Colonne(col, 1);

            col = _tabListeColonnes.Find(w_Table.LIB_SEMAINE_TYPEColumn.ColumnName);
            col.strTitre = _oBag.Local.GetText(Asy.Id_Res, "_#0931", "Libellé");
            col.blnVisible = true;
            col.intWidth = 250;
            col.blnAutoSize = true;
            _tabListeColonnes.Set_Ordre_Colonne(col, 2);
            return true;
        }

        protected override void Formulaire_Localiser()
        {
            base.Formulaire_Localiser();
            if (_tsEmploi != null)
                _tsEmploi.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1526", "Cas d'emploi");
            Text = _oBag.Local.GetText(Asy.Id_Res, "_#1528", "Liste des semaines types");
        }

        protected override void Grille_Selection_Change()
        {
            base.Grille_Selection_Change();
            string w_strCode = Grille_Get_Code_Courant();
            if (_tsEmploi != null)
                _tsEmploi.Enabled = w_strCode.Length > 0;
            // Before the form is loaded, the code given by the caller is kept. Afterwards each new
            // current row replaces it, but an empty code never does.
            if (_FormulaireCharge && w_strCode.Length > 0)
                _strSemaineSelection = w_strCode;
        }

        protected override void Action_Gestion_Couleur(eTypeActionCouleur eTypeActionCouleur)
        {
            // Colour handling is delegated; a true result means data changed.
            if (_ClaSemaineType.Action_Gestion_Couleur(eTypeActionCouleur))
                _SaisieEnregistree = true;
        }

        protected override void Action_Modifier(bool p_Dupliquer, object p_Code)
        {
            // En sélection et consultation, ouvrir une ligne la choisit.
            if (_ModeSaisie == eModeSaisie.Consultation && _blnModeSelection)
            {
                // Convert.ToString turns a null code into an empty string.
                _strSemaineSelection = Convert.ToString(p_Code);
                DialogResult = DialogResult.OK;
                Close();
                return;
            }
            // Duplication takes precedence; otherwise consultation opens read-only and any other
            // mode modifies.
            eModeSaisie w_Mode = p_Dupliquer ? eModeSaisie.Duplication : _ModeSaisie == eModeSaisie.Consultation ? eModeSaisie.Consultation : eModeSaisie.Modification;
            f_Ouvrir_Detail(w_Mode, p_Code);
        }

        protected override void Action_Nouveau()
        {
            f_Ouvrir_Detail(eModeSaisie.Ajout, "");
        }

        protected override void Action_Supprimer(object p_Code)
        {
            // _blnSuppression is set only when load and delete both succeed. Decharger runs in
            // every case, so the shared gestion object holds no record for the next action.
            if (_ClaSemaineType.Charger(p_Code) && _ClaSemaineType.Supprimer())
                _blnSuppression = true;
            _ClaSemaineType.Decharger();
        }

        // Fiche de la semaine type ; ce qu'elle a modifié s'ajoute à ce que la liste rend.
        private void f_Ouvrir_Detail(eModeSaisie p_Mode, object p_Code)
        {
            using (frmDetailSemaineTypeV2 w_frm = new frmDetailSemaineTypeV2(_oBag, _oPlanning, this))
            {
                w_frm.Formulaire_Configurer(p_Mode, p_Code);
                // The detail's reported changes are merged whatever its dialog result; only
                // _SaisieEnregistree depends on OK.
                if (w_frm.ShowDialog(this) == DialogResult.OK)
                    _SaisieEnregistree = true;
                if (w_frm.Actualise_Planning)
                    _blnActualisePlanning = true;
                // Merge without duplicates: weeks [A, B] already held and [B, C] reported give [A,
                // B, C].
                foreach (string w_strSemaine in w_frm.ListeSemainesModifiees)
                    if (!_lstSemainesModifiees.Contains(w_strSemaine))
                        _lstSemainesModifiees.Add(w_strSemaine);
                foreach (string w_strCalendrier in w_frm.ListeCalendriersModifies)
                    if (!_lstCalendriersModifies.Contains(w_strCalendrier))
                        _lstCalendriersModifies.Add(w_strCalendrier);
                foreach (KeyValuePair<string, List<DateTime>> w_Dates in w_frm.ListeDatesCalendrierModifiees)
                {
                    // A calendar seen for the first time gets a new list in the dictionary before
                    // its dates are merged into it.
                    if (!_lstDatesCalendriersModifiees.TryGetValue(w_Dates.Key, out List<DateTime> w_lstDates))
                        _lstDatesCalendriersModifiees.Add(w_Dates.Key, w_lstDates = new List<DateTime>());
                    foreach (DateTime w_dte in w_Dates.Value)
                        if (!w_lstDates.Contains(w_dte))
                            w_lstDates.Add(w_dte);
                }
                // The detail form's gestion object is unloaded before the form is disposed.
                w_frm.ClasseGestion.Decharger();
            }
        }

        private void _tsEmploi_Click(object sender, EventArgs e)
        {
            string w_strCode = Grille_Get_Code_Courant();
            if (w_strCode.Length == 0)
                return;
            using (frmCasEmploiCalendrier w_frm = new frmCasEmploiCalendrier(_oBag, _oPlanning))
            {
                // Shows where the week type is used, in the list's own mode.
                w_frm.Formulaire_Configurer(_ModeSaisie, eTypeEmploi.Semaine_Type, w_strCode);
                w_frm.ShowDialog(this);
            }
        }

        private void _ClaSemaineType_Message_Court(string p_strMessage, string p_strTitre, MessageBoxButtons p_Boutons, MessageBoxIcon p_Icon, AppGestionArg p_Args)
        {
            // The button pressed goes back to the gestion object through p_Args.Retour.
            p_Args.Retour = MessageBox.Show(this, p_strMessage, p_strTitre, p_Boutons, p_Icon);
        }
    }
}
