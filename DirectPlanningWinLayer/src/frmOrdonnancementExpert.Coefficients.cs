/*
 * Shows and edits the expert settings of the scheduler: tabu-search limits, genetic-algorithm (AG)
 * limits and criteria, and a grid of coefficient sets, all read from and written to
 * `_oPlanning.SysRegistre` for the current search quality. The parent `frmOrdonnancementV3`
 * supplies the quality trackbar, the criterion checkboxes and trackbars, and the shared `_batch`
 * flag. Every save goes through its `fm_enregistrerSession`, guarded by that flag so programmatic
 * control changes do not save again. Coefficient sets are either edited by hand through
 * `frmDetailOrdoPoidsTabou` dialogs or rebuilt by `calculerCoeff` from the parent's trackbars.
 * Closing only hides the form after validation.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DirectPlanning.DataLayer;

namespace DirectPlanning.WinLayer
{
    internal partial class frmOrdonnancementExpert
    {
        /// <summary>
        /// Localisation source taken from the bag in the constructor; every visible caption and
        /// message is resolved through it.
        /// </summary>
        private CalreVo.Kernel.ClaLocalisation _oLocal;
        private claBag _oBag;
        /// <summary>
        /// Planning layer whose `SysRegistre` holds both the scalar parameters per quality level
        /// and the coefficient collections read and written here.
        /// </summary>
        private AppLayer.ClaAppPlanning _oPlanning;
        private DataView _vueCoeff;
        /// <summary>
        /// Parent scheduling form; its `_batch` flag is the shared guard that stops nested saves
        /// while several controls are being changed in one step.
        /// </summary>
        private frmOrdonnancementV3 _frmOrdo;

        #region Properties
        public object VueCoeff
        {
            get
            {
                return _vueCoeff;
            }
        }

        /// <summary>
        /// Write-only; the cast throws `InvalidCastException` if the value is not a
        /// `frmOrdonnancementV3`, and `null` is accepted as is.
        /// </summary>
        public object frmOrdo
        {
            set
            {
                _frmOrdo = (frmOrdonnancementV3)value;
            }
        }
        #endregion

        /// <summary>
        /// The `ref` arguments are only read, so the form keeps the objects they point to at
        /// construction time. `_oLocal` must be set and `InitializeComponent` must have created the
        /// controls before `Formulaire_Localiser` runs, which fixes the order of these steps.
        /// </summary>
        public frmOrdonnancementExpert(ref claBag p_bag, ref AppLayer.ClaAppPlanning p_planning, ref frmOrdonnancementV3 p_frmOrdo)
        {
            _oBag = p_bag;
            _oLocal = p_bag.Local;
            _oPlanning = p_planning;
            _frmOrdo = p_frmOrdo;
            InitializeComponent();
            Formulaire_Grouper_Controles();
            Formulaire_Localiser();
        }

        private void Formulaire_Grouper_Controles()
        {
        }

        /// <summary>
        /// Each call passes a resource key plus French fallback text. A criterion checkbox and its
        /// definition label reuse the same key (`_#0999`, `_#1000`, `_#1002`, `_#1003`), so both
        /// always show the same wording.
        /// </summary>
        private void Formulaire_Localiser()
        {
            this.Text = _oLocal.GetText(Asy.Id_Res, "_#2413", "Configuration experte");
            group_AG.Text = _oLocal.GetText(Asy.Id_Res, "_#2414", "Algorithme Génétique");
            chk_EUi.Text = _oLocal.GetText(Asy.Id_Res, "_#1003", "Nombre d'OF en retard");
            chk_ETi.Text = _oLocal.GetText(Asy.Id_Res, "_#1002", "Somme des retards");
            chk_Cmax.Text = _oLocal.GetText(Asy.Id_Res, "_#1000", "Date de fin de la dernière tâche");
            chk_Lmax.Text = _oLocal.GetText(Asy.Id_Res, "_#0999", "Plus grand retard");
            Label5.Text = _oLocal.GetText(Asy.Id_Res, "_#2415", "Taux de mutation maximum");
            Label4.Text = _oLocal.GetText(Asy.Id_Res, "_#2416", "Nombre de générations maximum");
            Label3.Text = _oLocal.GetText(Asy.Id_Res, "_#2417", "Nombre de générations sans amélioration maximum");
            Label2.Text = _oLocal.GetText(Asy.Id_Res, "_#2418", "Taille de la population");

            group_tabou.Text = _oLocal.GetText(Asy.Id_Res, "_#2398", "Recherche Tabou");
            chk_reprise.Text = _oLocal.GetText(Asy.Id_Res, "_#2419", "Reprise à chaud");
            chk_grandVoisinage.Text = _oLocal.GetText(Asy.Id_Res, "_#2420", "Grand voisinage");
            Label1.Text = _oLocal.GetText(Asy.Id_Res, "_#2421", "Nombre d'itérations maximum sans amélioration");
            lbl_nbIterMax.Text = _oLocal.GetText(Asy.Id_Res, "_#2422", "Nombre d'itérations maximum");

            grp_AG.Text = _oLocal.GetText(Asy.Id_Res, "_#2423", "Critères à optimiser par l'Algorithme Génétique");
            grp_tabou.Text = _oLocal.GetText(Asy.Id_Res, "_#2424", "Coefficients de la recherche Tabou");

            // Each definition label joins the criterion's short symbol and its long name, for
            // example "Lmax : Plus grand retard" with the fallback texts.
            lbl_defLmax.Text = _oLocal.GetText(Asy.Id_Res, "_#2425", "Lmax") + " : " + _oLocal.GetText(Asy.Id_Res, "_#0999", "Plus grand retard");
            lbl_defCmax.Text = _oLocal.GetText(Asy.Id_Res, "_#2426", "Cmax") + " : " + _oLocal.GetText(Asy.Id_Res, "_#1000", "Date de fin de la dernière tâche");
            lbl_defETi.Text = _oLocal.GetText(Asy.Id_Res, "_#2427", "∑Ti") + " : " + _oLocal.GetText(Asy.Id_Res, "_#1002", "Somme des retards");
            lbl_defEUi.Text = _oLocal.GetText(Asy.Id_Res, "_#2428", "∑Ui") + " : " + _oLocal.GetText(Asy.Id_Res, "_#1003", "Nombre d'OF en retard");

            btn_valeurDefaut.Text = _oLocal.GetText(Asy.Id_Res, "_#2429", "Valeurs par défaut");
            btn_fermer.Text = _oLocal.GetText(Asy.Id_Res, "_#0684", "Fermer");

            chk_choisirAG.Text = _oLocal.GetText(Asy.Id_Res, "_#2430", "Choisir les critères");
            chk_choisirCoeff.Text = _oLocal.GetText(Asy.Id_Res, "_#2431", "Choisir les coefficients");

            ts_btn_Liste_Dupliquer.Text = _oLocal.GetText(Asy.Id_Res, "_#1640", "Dupliquer");
            ts_btn_Liste_Dupliquer.ToolTipText = _oLocal.GetText(Asy.Id_Res, "_#1640", "Dupliquer");
            ts_btn_Liste_Modifier.Text = _oLocal.GetText(Asy.Id_Res, "_#1401", "Modifier");
            ts_btn_Liste_Modifier.ToolTipText = _oLocal.GetText(Asy.Id_Res, "_#1401", "Modifier");
            ts_btn_Liste_Nouveau.Text = _oLocal.GetText(Asy.Id_Res, "_#0606", "Nouveau");
            ts_btn_Liste_Nouveau.ToolTipText = _oLocal.GetText(Asy.Id_Res, "_#0606", "Nouveau");
            ts_btn_Liste_Supprimer.Text = _oLocal.GetText(Asy.Id_Res, "_#1169", "Supprimer");
            ts_btn_Liste_Supprimer.ToolTipText = _oLocal.GetText(Asy.Id_Res, "_#1169", "Supprimer");
        }

        /// <summary>
        /// Loads the controls from the registry subchapter matching the current search quality,
        /// binds the coefficient grid, and always returns `true`.
        /// </summary>
        public bool Formulaire_Configurer()
        {
            // `QUALITE_RECHERCHE` values outside 1 to 5 match no case and leave the enum default,
            // so the reads below then use that default subchapter.
            eSousChapitreSysRegistre_Ordonnancement numSousChap = default(eSousChapitreSysRegistre_Ordonnancement);
            switch (_oPlanning.SysRegistre.QUALITE_RECHERCHE)
            {
                case 1: // Qualité moyenne
                    numSousChap = eSousChapitreSysRegistre_Ordonnancement.Ordo_V3_Parametre_Moyen;
                    break;
                case 2:
                    numSousChap = eSousChapitreSysRegistre_Ordonnancement.Ordo_V3_Parametre_Intermediaire;
                    break;
                case 3:
                    numSousChap = eSousChapitreSysRegistre_Ordonnancement.Ordo_V3_Parametre_Bon;
                    break;
                case 4:
                    numSousChap = eSousChapitreSysRegistre_Ordonnancement.Ordo_V3_Parametre_Excellent;
                    break;
                case 5:
                    numSousChap = eSousChapitreSysRegistre_Ordonnancement.Ordo_V3_Parametre_Meilleur;
                    break;
            }

            // Paramètres de la recherche Tabou
            upd_nbIterMax.Value = (decimal)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.ORDONNANCEMENT, numSousChap, eCleSysRegistre_Ordonnancement_V3_Niveau_Recherche.Ordo_V3_Argument_NbIterMax);
            upd_nbIterSansAmelMax.Value = (decimal)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.ORDONNANCEMENT, numSousChap, eCleSysRegistre_Ordonnancement_V3_Niveau_Recherche.Ordo_V3_Argument_NbIterSansAmelMax);
            chk_grandVoisinage.Checked = (bool)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.ORDONNANCEMENT, numSousChap, eCleSysRegistre_Ordonnancement_V3_Niveau_Recherche.Ordo_V3_Argument_GrandVoisinage);
            chk_reprise.Checked = (bool)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.ORDONNANCEMENT, numSousChap, eCleSysRegistre_Ordonnancement_V3_Niveau_Recherche.Ordo_V3_Argument_RepriseAChaud);

            // Paramètre de l'AG
            upd_taillePopulation.Value = (decimal)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.ORDONNANCEMENT, numSousChap, eCleSysRegistre_Ordonnancement_V3_Niveau_Recherche.Ordo_V3_Argument_NbCoupleMax);
            upd_genMax.Value = (decimal)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.ORDONNANCEMENT, numSousChap, eCleSysRegistre_Ordonnancement_V3_Niveau_Recherche.Ordo_V3_Argument_NbGenerationMax);
            upd_genSansAmel.Value = (decimal)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.ORDONNANCEMENT, numSousChap, eCleSysRegistre_Ordonnancement_V3_Niveau_Recherche.Ordo_V3_Argument_NbGenerationSansAmelMax);
            upd_mutation.Value = (decimal)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.ORDONNANCEMENT, numSousChap, eCleSysRegistre_Ordonnancement_V3_Niveau_Recherche.Ordo_V3_Argument_TauxMutationMax);
            chk_Cmax.Checked = (bool)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.ORDONNANCEMENT, numSousChap, eCleSysRegistre_Ordonnancement_V3_Niveau_Recherche.Ordo_V3_Argument_Cmax);
            chk_Lmax.Checked = (bool)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.ORDONNANCEMENT, numSousChap, eCleSysRegistre_Ordonnancement_V3_Niveau_Recherche.Ordo_V3_Argument_Lmax);
            chk_ETi.Checked = (bool)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.ORDONNANCEMENT, numSousChap, eCleSysRegistre_Ordonnancement_V3_Niveau_Recherche.Ordo_V3_Argument_ETI);
            chk_EUi.Checked = (bool)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.ORDONNANCEMENT, numSousChap, eCleSysRegistre_Ordonnancement_V3_Niveau_Recherche.Ordo_V3_Argument_EUi);

            // The grid is bound to the collection object returned for the current quality, not to
            // a copy made here.
            gri_Coefficient.DataSource = _oPlanning.SysRegistre.Get_Tous_Coefficient_Ordo_V3(_oPlanning.SysRegistre.QUALITE_RECHERCHE);

            // Protection des coefficients
            if (!chk_choisirCoeff.Checked)
                pan_coefficients.Enabled = false;
            else
                pan_coefficients.Enabled = true;

            return true;
        }

        /// <summary>
        /// Builds "Configuration experte - Qualité " and appends the level name for trackbar
        /// positions 0 to 4. For example, value 2 gives "... Qualité Intermédiaire". Any other
        /// value leaves the title ending with "Qualité ".
        /// </summary>
        public void Formulaire_ChangerTitre()
        {
            this.Text = _oLocal.GetText(Asy.Id_Res, "_#2413", "Configuration experte") + " - " + _oLocal.GetText(Asy.Id_Res, "_#0994", "Qualité") + " ";
            switch (_frmOrdo.trb_qualite.Value)
            {
                case 0:
                    this.Text += _oLocal.GetText(Asy.Id_Res, "_#2432", "Faible");
                    break;
                case 1:
                    this.Text += _oLocal.GetText(Asy.Id_Res, "_#2433", "Moyenne");
                    break;
                case 2:
                    this.Text += _oLocal.GetText(Asy.Id_Res, "_#2434", "Intermédiaire");
                    break;
                case 3:
                    this.Text += _oLocal.GetText(Asy.Id_Res, "_#2435", "Elevée");
                    break;
                case 4:
                    this.Text += _oLocal.GetText(Asy.Id_Res, "_#2436", "Très élevée");
                    break;
            }
        }

        /// <summary>
        /// Removes the first selected set from a freshly fetched collection, writes the whole
        /// collection back, rebinds the grid and reselects row 0 so a selection remains for the
        /// toolbar actions. Nothing happens when no row is selected.
        /// </summary>
        private void Action_SupprimerCoefficient()
        {
            if (gri_Coefficient.SelectedRows.Count > 0)
            {
                DataGridViewRow selectedRow = gri_Coefficient.SelectedRows[0];
                COL_COEFF_ORDO_V3 tout = _oPlanning.SysRegistre.Get_Tous_Coefficient_Ordo_V3(_oPlanning.SysRegistre.QUALITE_RECHERCHE);
                tout.Remove((COEFF_ORDO_V3)selectedRow.DataBoundItem);
                _oPlanning.SysRegistre.Set_Tous_Coefficient_Ordo_V3(_oPlanning.SysRegistre.QUALITE_RECHERCHE, tout);
                gri_Coefficient.DataSource = tout;
                if (gri_Coefficient.Rows.Count > 0) gri_Coefficient.Rows[0].Selected = true;
            }
        }

        /// <summary>
        /// Opens the detail dialog in modification mode on the selected set, identified by the
        /// `int` in the first grid column. The grid is reloaded from the registry only when the
        /// dialog returns OK.
        /// </summary>
        private void Action_ModifierCoefficient()
        {
            frmDetailRoot f = new frmDetailOrdoPoidsTabou(_oBag, _oPlanning, _frmOrdo);
            if (gri_Coefficient.SelectedRows.Count > 0)
            {
                DataGridViewRow selectedRow = gri_Coefficient.SelectedRows[0];
                ((frmDetailOrdoPoidsTabou)f).Formulaire_Configurer_Coeff(eModeSaisie.Modification, (int)selectedRow.Cells[0].Value);
                if (f.ShowDialog(this) == DialogResult.OK)
                {
                    gri_Coefficient.DataSource = _oPlanning.SysRegistre.Get_Tous_Coefficient_Ordo_V3(_oPlanning.SysRegistre.QUALITE_RECHERCHE);
                }
            }
        }

        /// <summary>
        /// Same as modification but in duplication mode, keyed by the first column of the selected
        /// row.
        /// </summary>
        private void Action_DupliquerCoefficient()
        {
            frmDetailRoot f = new frmDetailOrdoPoidsTabou(_oBag, _oPlanning, _frmOrdo);
            if (gri_Coefficient.SelectedRows.Count > 0)
            {
                DataGridViewRow selectedRow = gri_Coefficient.SelectedRows[0];
                ((frmDetailOrdoPoidsTabou)f).Formulaire_Configurer_Coeff(eModeSaisie.Duplication, (int)selectedRow.Cells[0].Value);
                f.ShowDialog(this);
            }
        }

        private void gri_Coefficient_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            Action_ModifierCoefficient();
        }

        /// <summary>
        /// Opens the detail dialog in add mode with identifier 0 and rebinds the grid from the
        /// registry when it returns OK.
        /// </summary>
        private void Action_AjouterCoefficient()
        {
            frmDetailOrdoPoidsTabou f = new frmDetailOrdoPoidsTabou(_oBag, _oPlanning, _frmOrdo);
            f.Formulaire_Configurer_Coeff(eModeSaisie.Ajout, 0);
            if (f.ShowDialog(this) == DialogResult.OK)
            {
                gri_Coefficient.DataSource = _oPlanning.SysRegistre.Get_Tous_Coefficient_Ordo_V3(_oPlanning.SysRegistre.QUALITE_RECHERCHE);
            }
        }

        /// <summary>
        /// Enforces two rules before hiding. At least one coefficient set must exist. If the parent
        /// has the AG enabled, at least one of the four AG criteria must be checked. Failing either
        /// shows a warning and keeps the form visible. Hiding keeps the instance and its state for
        /// later display.
        /// </summary>
        private void Action_fermerFormulaire()
        {
            if (gri_Coefficient.Rows.Count == 0)
            {
                MessageBox.Show(_oLocal.GetText(Asy.Id_Res, "_#2437", "Veuillez saisir au moins un jeu de coefficients"), _oLocal.GetText(Asy.Id_Res, "_#0184", "Erreur"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                if (_frmOrdo.chk_activerAG.Checked && !chk_Cmax.Checked && !chk_Lmax.Checked && !chk_ETi.Checked && !chk_EUi.Checked)
                    MessageBox.Show(_oLocal.GetText(Asy.Id_Res, "_#2438", "Veuillez sélectionner au moins un critère à optimiser dans l'AG"), _oLocal.GetText(Asy.Id_Res, "_#0184", "Erreur"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                else
                    this.Hide();
            }
        }

        /// <summary>
        /// Shared change handler for the numeric controls. The `_batch` check skips saving while
        /// another step already holds the flag, such as a default reset, and setting the flag
        /// prevents nested saves if saving changes controls again.
        /// </summary>
        private void upd_xxx_ValueChanged(object sender, EventArgs e)
        {
            if (_frmOrdo._batch) return;
            _frmOrdo._batch = true;
            _frmOrdo.fm_enregistrerSession();
            _frmOrdo._batch = false;
        }

        private void gri_Coefficient_CellDoubleClick1(object sender, DataGridViewCellEventArgs e)
        {
            Action_ModifierCoefficient();
        }

        private void ts_btn_Liste_Supprimer_Click(object sender, EventArgs e)
        {
            Action_SupprimerCoefficient();
        }

        private void ts_btn_Liste_Modifier_Click(object sender, EventArgs e)
        {
            Action_ModifierCoefficient();
        }

        private void ts_btn_Liste_Dupliquer_Click(object sender, EventArgs e)
        {
            Action_DupliquerCoefficient();
        }

        private void ts_btn_Liste_Nouveau_Click(object sender, EventArgs e)
        {
            Action_AjouterCoefficient();
        }

        /// <summary>
        /// Resets the tabu and AG limit controls to fixed presets for levels 1 to 5; for instance,
        /// level 4 gives 1000/500 iterations, population 150, 1000 generations, 200 without
        /// improvement. Any other number leaves them unchanged, but the two "choose" boxes are
        /// still cleared, so the AG criteria then mirror the parent's checkboxes through
        /// `majChkAG`. `chk_reprise` is not touched.
        /// </summary>
        public void Action_RestoreParametres(int p_intNumero)
        {
            switch (p_intNumero)
            {
                case 1:
                    // The iteration counts are set through `Text`, while the other numeric
                    // controls are set through `Value`.
                    upd_nbIterMax.Text = 100.ToString();
                    upd_nbIterSansAmelMax.Text = 100.ToString();
                    chk_grandVoisinage.Checked = false;
                    upd_taillePopulation.Value = 50;
                    upd_genMax.Value = 50;
                    upd_genSansAmel.Value = 50;
                    upd_mutation.Value = 0.5m;
                    break;
                case 2:
                    upd_nbIterMax.Text = 100.ToString();
                    upd_nbIterSansAmelMax.Text = 100.ToString();
                    chk_grandVoisinage.Checked = true;
                    upd_taillePopulation.Value = 50;
                    upd_genMax.Value = 50;
                    upd_genSansAmel.Value = 50;
                    upd_mutation.Value = 0.5m;
                    break;
                case 3:
                    upd_nbIterMax.Text = 300.ToString();
                    upd_nbIterSansAmelMax.Text = 100.ToString();
                    chk_grandVoisinage.Checked = true;
                    upd_taillePopulation.Value = 100;
                    upd_genMax.Value = 500;
                    upd_genSansAmel.Value = 100;
                    upd_mutation.Value = 0.5m;
                    break;
                case 4:
                    upd_nbIterMax.Text = 1000.ToString();
                    upd_nbIterSansAmelMax.Text = 500.ToString();
                    chk_grandVoisinage.Checked = true;
                    upd_taillePopulation.Value = 150;
                    upd_genMax.Value = 1000;
                    upd_genSansAmel.Value = 200;
                    upd_mutation.Value = 0.5m;
                    break;
                case 5:
                    upd_nbIterMax.Text = 2000.ToString();
                    upd_nbIterSansAmelMax.Text = 1000.ToString();
                    chk_grandVoisinage.Checked = true;
                    upd_taillePopulation.Value = 200;
                    upd_genMax.Value = 2000;
                    upd_genSansAmel.Value = 500;
                    upd_mutation.Value = 0.5m;
                    break;
            }
            // Clearing these boxes raises their change handlers; callers that hold `_batch`, such
            // as the default-values button, make those handlers skip saving.
            chk_choisirAG.Checked = false;
            chk_choisirCoeff.Checked = false;
            majChkAG();
        }

        /// <summary>
        /// Maps the parent trackbar position 0 to 4 onto preset numbers 1 to 5.
        /// </summary>
        public void Action_restoreParametre()
        {
            Action_RestoreParametres(_frmOrdo.trb_qualite.Value + 1);
        }

        /// <summary>
        /// When coefficients are not chosen by hand, replaces every set for the current quality
        /// with sets derived from the parent's criterion checkboxes and trackbars, then saves them.
        /// Otherwise it only enables the grid panel.
        /// </summary>
        public void calculerCoeff()
        {
            if (!chk_choisirCoeff.Checked)
            {
                pan_coefficients.Enabled = false;
                COL_COEFF_ORDO_V3 tout = _oPlanning.SysRegistre.Get_Tous_Coefficient_Ordo_V3(_oPlanning.SysRegistre.QUALITE_RECHERCHE);
                // Clearing in place, from the end, empties the same collection object that is
                // later written back. With no criterion checked, an empty collection is saved.
                for (int i = tout.Count - 1; i >= 0; i--)
                    tout.RemoveAt(i);

                int nbCritere = 0;

                // Index order used by every array here: 0 Lmax, 1 Cmax, 2 ETi, 3 EUi. It differs
                // from the order in which the checkboxes are tested.
                bool[] bcritere = new bool[4];

                if (_frmOrdo.chk_TSCmax.Checked)
                {
                    nbCritere += 1;
                    bcritere[1] = true;
                }
                if (_frmOrdo.chk_TSLmax.Checked)
                {
                    nbCritere += 1;
                    bcritere[0] = true;
                }
                if (_frmOrdo.chk_TSETi.Checked)
                {
                    nbCritere += 1;
                    bcritere[2] = true;
                }
                if (_frmOrdo.chk_TSEUi.Checked)
                {
                    nbCritere += 1;
                    bcritere[3] = true;
                }
                if (nbCritere > 0)
                {
                    COEFF_ORDO_V3 newCoeff;
                    TrackBar[] tabCrit = new TrackBar[4];

                    bool alphasEgaux = true;
                    int test = 0;

                    // détermination du coefficient
                    // coeff Lmax
                    tabCrit[0] = _frmOrdo.trb_Lmax;
                    // coeff Cmax
                    tabCrit[1] = _frmOrdo.trb_Cmax;
                    // coeff Eti
                    tabCrit[2] = _frmOrdo.trb_ETi;
                    // coeff Eui
                    tabCrit[3] = _frmOrdo.trb_EUi;

                    double[] tabAlpha = new double[4];
                    tabAlpha[0] = 0;
                    tabAlpha[1] = 0;
                    tabAlpha[2] = 0;
                    tabAlpha[3] = 0;

                    // Keeps the raw trackbar value of the last checked criterion as the reference
                    // for the equality test below.
                    for (int i = 0; i <= 3; i++)
                    {
                        if (bcritere[i]) test = tabCrit[i].Value;
                    }
                    // Each checked criterion gets the ratio value/maximum, and unchecked ones stay
                    // 0. All four ratios are copied to the parent's `_alphasUtilisateur`.
                    // `alphasEgaux` compares raw trackbar values, not ratios.
                    for (int i = 0; i <= 3; i++)
                    {
                        if (bcritere[i])
                        {
                            tabAlpha[i] = (double)tabCrit[i].Value / (double)tabCrit[i].Maximum;
                            if (test != tabCrit[i].Value) alphasEgaux = false;
                        }
                        _frmOrdo._alphasUtilisateur[i] = tabAlpha[i];
                    }

                    // First set: the user's ratios. Example with Lmax at 5/10 and ETi at 10/10
                    // checked gives LMAX 0.5, ETI 1.0, others 0.
                    newCoeff = new COEFF_ORDO_V3();
                    newCoeff.COEFF_LMAX = (decimal)tabAlpha[0];
                    newCoeff.COEFF_CMAX = (decimal)tabAlpha[1];
                    newCoeff.COEFF_ETI = (decimal)tabAlpha[2];
                    newCoeff.COEFF_EUI = (decimal)tabAlpha[3];
                    tout.Add(newCoeff);

                    // When the raw values differ, a second set gives equal weight 1/nbCritere to
                    // each checked criterion; in the example, LMAX 0.5 and ETI 0.5. With three
                    // criteria the double 0.333… is converted to `decimal`.
                    if (!alphasEgaux)
                    {
                        newCoeff = new COEFF_ORDO_V3();

                        for (int i = 0; i <= 3; i++)
                        {
                            if (bcritere[i])
                            {
                                switch (i)
                                {
                                    case 0:
                                        newCoeff.COEFF_LMAX = (decimal)(1d / nbCritere);
                                        break;
                                    case 1:
                                        newCoeff.COEFF_CMAX = (decimal)(1d / nbCritere);
                                        break;
                                    case 2:
                                        newCoeff.COEFF_ETI = (decimal)(1d / nbCritere);
                                        break;
                                    case 3:
                                        newCoeff.COEFF_EUI = (decimal)(1d / nbCritere);
                                        break;
                                }
                            }
                        }

                        tout.Add(newCoeff);
                    }

                    // With two or more criteria, one extra set per checked criterion weights it
                    // alone at 1. The example ends with four sets: {0.5, 1.0}, {0.5, 0.5}, {LMAX
                    // 1} and {ETI 1}.
                    if (nbCritere > 1)
                    {
                        for (int i = 0; i <= 3; i++)
                        {
                            if (bcritere[i])
                            {
                                newCoeff = new COEFF_ORDO_V3();
                                switch (i)
                                {
                                    case 0:
                                        newCoeff.COEFF_LMAX = 1;
                                        break;
                                    case 1:
                                        newCoeff.COEFF_CMAX = 1;
                                        break;
                                    case 2:
                                        newCoeff.COEFF_ETI = 1;
                                        break;
                                    case 3:
                                        newCoeff.COEFF_EUI = 1;
                                        break;
                                }

                                tout.Add(newCoeff);
                            }
                        }
                    }
                }
                _oPlanning.SysRegistre.Set_Tous_Coefficient_Ordo_V3(_oPlanning.SysRegistre.QUALITE_RECHERCHE, tout);
            }
            else
            {
                pan_coefficients.Enabled = true;
            }
        }

        /// <summary>
        /// When the user chooses the AG criteria, the four boxes are enabled and reloaded from the
        /// registry. Otherwise they are locked and copy the parent's criterion checkboxes, keeping
        /// the AG criteria in step with them.
        /// </summary>
        public void majChkAG()
        {
            if (chk_choisirAG.Checked)
            {
                chk_Cmax.Enabled = true;
                chk_Lmax.Enabled = true;
                chk_ETi.Enabled = true;
                chk_EUi.Enabled = true;
                restoreChkAg();
            }
            else
            {
                chk_Cmax.Enabled = false;
                chk_Lmax.Enabled = false;
                chk_ETi.Enabled = false;
                chk_EUi.Enabled = false;
                chk_Cmax.Checked = _frmOrdo.chk_TSCmax.Checked;
                chk_Lmax.Checked = _frmOrdo.chk_TSLmax.Checked;
                chk_ETi.Checked = _frmOrdo.chk_TSETi.Checked;
                chk_EUi.Checked = _frmOrdo.chk_TSEUi.Checked;
            }
        }

        /// <summary>
        /// The AG criteria are read from the current quality's parameters, where fm_enregistrerSession
        /// saves them.
        /// </summary>
        public void restoreChkAg()
        {
            // Enum arithmetic: the level is the underlying value of `V3_Niveau_Recherche1` plus
            // `QUALITE_RECHERCHE - 1`; for example, quality 3 gives that value plus 2.
            var w_Niveau = eSousChapitreSysRegistre_Ordonnancement.V3_Niveau_Recherche1 + (_oPlanning.SysRegistre.QUALITE_RECHERCHE - 1);
            // The stored values must be boxed `bool` for these unboxing casts to succeed.
            chk_Cmax.Checked = (bool)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.ORDONNANCEMENT, w_Niveau, eCleSysRegistre_Ordonnancement_V3_Niveau_Recherche.Ordo_V3_Argument_Cmax);
            chk_Lmax.Checked = (bool)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.ORDONNANCEMENT, w_Niveau, eCleSysRegistre_Ordonnancement_V3_Niveau_Recherche.Ordo_V3_Argument_Lmax);
            chk_ETi.Checked = (bool)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.ORDONNANCEMENT, w_Niveau, eCleSysRegistre_Ordonnancement_V3_Niveau_Recherche.Ordo_V3_Argument_ETI);
            chk_EUi.Checked = (bool)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.ORDONNANCEMENT, w_Niveau, eCleSysRegistre_Ordonnancement_V3_Niveau_Recherche.Ordo_V3_Argument_EUi);
        }

        #region Events
        private void btn_fermer_Click(object sender, EventArgs e)
        {
            Action_fermerFormulaire();
        }

        /// <summary>
        /// Every close request from the user is cancelled and goes through the same checks as the
        /// close button, so the user can only hide the form.
        /// </summary>
        private void frmOrdonnancementExpert_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closes not started by the user, such as application exit or owner closing, proceed
            // normally.
            if (e.CloseReason != CloseReason.UserClosing) return;
            e.Cancel = true;
            Action_fermerFormulaire();
        }

        /// <summary>
        /// Resets the form's limits, then the parent's default coefficients for the same level,
        /// saves the session once and rebinds the grid. Holding `_batch` throughout makes the
        /// handlers raised by each control change skip their own saves. A click while the flag is
        /// already held does nothing.
        /// </summary>
        private void btn_valeurDefaut_Click_1(object sender, EventArgs e)
        {
            if (_frmOrdo._batch) return;
            _frmOrdo._batch = true;

            Action_restoreParametre();
            // Uses the same trackbar + 1 level as `Action_restoreParametre`, so limits and
            // coefficients come from one level.
            _frmOrdo.Action_Coefficient_Par_Defaut(_frmOrdo.trb_qualite.Value + 1);
            _frmOrdo.fm_enregistrerSession();
            // Rebinding picks up the collection the parent's default step has just stored.
            gri_Coefficient.DataSource = _oPlanning.SysRegistre.Get_Tous_Coefficient_Ordo_V3(_oPlanning.SysRegistre.QUALITE_RECHERCHE);

            _frmOrdo._batch = false;
        }

        /// <summary>
        /// Criterion boxes save the session on change; while `_batch` is held, for example during
        /// `majChkAG` copying, the save is skipped.
        /// </summary>
        private void chk_Lmax_CheckedChanged(object sender, EventArgs e)
        {
            if (_frmOrdo._batch) return;
            _frmOrdo._batch = true;
            _frmOrdo.fm_enregistrerSession();
            _frmOrdo._batch = false;
        }

        private void chk_choisirCoeff_CheckedChanged(object sender, EventArgs e)
        {
            // The panel follows the checkbox before the guard, so it stays in step even during
            // batch updates that skip saving.
            if (chk_choisirCoeff.Checked)
                pan_coefficients.Enabled = true;
            else
                pan_coefficients.Enabled = false;
            if (_frmOrdo._batch) return;
            _frmOrdo._batch = true;
            _frmOrdo.fm_enregistrerSession();
            _frmOrdo._batch = false;
        }

        private void chk_choisirAG_CheckedChanged(object sender, EventArgs e)
        {
            // Unlike `chk_choisirCoeff`, enabling is skipped entirely during a batch. Programmatic
            // changes such as `Action_RestoreParametres` rely on `majChkAG` to set the enabled
            // state instead.
            if (_frmOrdo._batch) return;
            _frmOrdo._batch = true;
            if (chk_choisirAG.Checked)
            {
                chk_Cmax.Enabled = true;
                chk_Lmax.Enabled = true;
                chk_ETi.Enabled = true;
                chk_EUi.Enabled = true;
            }
            else
            {
                chk_Cmax.Enabled = false;
                chk_Lmax.Enabled = false;
                chk_ETi.Enabled = false;
                chk_EUi.Enabled = false;
            }
            _frmOrdo.fm_enregistrerSession();
            _frmOrdo._batch = false;
        }
        #endregion
    }
}
