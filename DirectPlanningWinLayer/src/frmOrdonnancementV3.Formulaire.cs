/*
 * Drives the scheduling window: one shared instance is kept in a static field, and the constructor
 * wires in the bag, the planning object and an expert configuration form before building and
 * translating the controls. Formulaire_Configurer then loads saved settings from the planning's
 * SysRegistre into the trackbars, checkboxes and the user weight array. It clears _batch only
 * after every control has been loaded, and then calls the quality handler directly.
 * Action_AfficherSolutionSelectionnee projects the solution chosen in the quality grid onto the
 * planning and moves the red highlight across every result grid. On closing, _invalide decides
 * whether the planning history group is cancelled or validated.
 */
using System;
using System.Windows.Forms;
using directplanning.vsordo3;
using DirectPlanning.AppLayer;
using System.Drawing;
using System.Threading;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Drawing.Imaging;

namespace DirectPlanning.WinLayer
{
    partial class frmOrdonnancementV3 : Form
    {

        /// <summary>
        /// Disposes the shared instance and clears the static reference, so DefInstance returns
        /// null afterwards. Calling it when nothing is stored does nothing. FormClosing calls it on
        /// this same form.
        /// </summary>
        public static void UnloadDefInstance()
        {
            if (s_DefInstance != null)
            {
                s_DefInstance.Dispose();
                s_DefInstance = null;
            }
        }

        /// <summary>
        /// Returns the instance registered by the constructor or by Formulaire_Configurer, but null
        /// once that form has been disposed. Callers must test for null rather than assume a live
        /// window.
        /// </summary>
        public static frmOrdonnancementV3 DefInstance
        {
            get
            {
                if (s_DefInstance == null || s_DefInstance.IsDisposed)
                    return null;
                return s_DefInstance;
            }
        }

        /// <summary>
        /// Wraps the same _oMain field that Action_AfficherSolutionSelectionnee uses directly.
        /// FormClosing goes through this property to reach the main window's Gantt and menu
        /// methods.
        /// </summary>
        public frmMain frmMain { get { return _oMain; } set { _oMain = value; } }
        /// <summary>
        /// Starts true and is set back to true by setInvalide. FormClosing reads it twice: true
        /// cancels the planning history group, false validates it and refreshes the quick menu.
        /// </summary>
        private bool _invalide = true;
        public bool estInvalide { get { return _invalide; } }
        /// <summary>
        /// Filled by Formulaire_Configurer in the order Lmax, Cmax, ETi, EUi (indexes 0 to 3). This
        /// is a different order from the one used to load the trackbars, although the registry keys
        /// are the same.
        /// </summary>
        public double[] _alphasUtilisateur = new double[4];
        private EventWaitHandle[] _eventHandle = new EventWaitHandle[2];
        /// <summary>
        /// True from construction until Formulaire_Configurer has pushed every saved value into the
        /// controls.
        /// </summary>
        public bool _batch = true;
        private Color _couleurNonChoisie = Color.LightGray;
        private Color _couleurNonChoisieSelect = Color.Gray;
        private Color _couleurChoisie = Color.LightYellow;
        private Color _couleurChoisieSelect = SystemColors.Highlight;
        private Color _couleurInitiale = Color.Goldenrod;

        /// <summary>
        /// Holds the 1-based number of the solution currently projected, as read from the first
        /// cell of the quality grid. Action_AfficherSolutionSelectionnee subtracts one from it to
        /// index _ordreSolution.
        /// </summary>
        public int numeroSolutionEnCours { get { return _numeroSolutionEnCours; } set { _numeroSolutionEnCours = value; } }

        public frmOrdonnancementV3(ref claBag p_bag, ref ClaAppPlanning p_planning)
        {
            // The form registers itself as the default instance before anything else, so
            // DefInstance already returns this form during construction.
            s_DefInstance = this;

            _batch = true;

            _oBag = p_bag;
            // Formulaire_Localiser reads _oLocal, so it must be taken from the bag before that
            // call.
            _oLocal = _oBag.Local;
            _oPlanning = p_planning;
            _oOrdo = null;
            _frmReduit = null;
            _param = null;
            _invalide = true;
            // In a class, `this` cannot be passed by ref, so a local copy is what gets handed to
            // the expert form.
            frmOrdonnancementV3 formulaire = this;
            _frmConfigExpert = new frmOrdonnancementExpert(ref this._oBag, ref this._oPlanning, ref formulaire);
            // The expert form is created and configured before this form's own controls exist.
            _frmConfigExpert.Formulaire_Configurer();

            // InitializeComponent must run before Formulaire_Localiser, because that method writes
            // Text and HeaderText on the controls it creates.
            InitializeComponent();

            Formulaire_Grouper_Controles();

            Formulaire_Localiser();
        }

        private void Formulaire_Grouper_Controles()
        {
        }

        private void Formulaire_Localiser()
        {
            // Each GetText call takes the resource id, a key and a French fallback text. The same
            // key is reused wherever the same criterion or caption appears in several grids or
            // checkboxes, so they stay consistent.
            tab_normal.Text = _oLocal.GetText(Asy.Id_Res, "_#1008", "Résultats");
            this.lbl_EUi.Text = _oLocal.GetText(Asy.Id_Res, "_#1003", "Nombre d'OF en retard");
            this.lbl_ETi.Text = _oLocal.GetText(Asy.Id_Res, "_#1002", "Somme des retards");
            this.lbl_Cmax.Text = _oLocal.GetText(Asy.Id_Res, "_#1000", "Date de fin de la dernière tâche");
            this.lbl_Lmax.Text = _oLocal.GetText(Asy.Id_Res, "_#0999", "Plus grand retard");
            this.lbl_qualite.Text = _oLocal.GetText(Asy.Id_Res, "_#0994", "Qualité");

            this.btn_voirSolution.Text = _oLocal.GetText(Asy.Id_Res, "_#2439", "Sélectionner cette solution");

            this.EUi_Solution.HeaderText = _oLocal.GetText(Asy.Id_Res, "_#1019", "Sol.");
            this.EUi_qualite.HeaderText = _oLocal.GetText(Asy.Id_Res, "_#0994", "Qualité");
            this.EUi_nombre.HeaderText = _oLocal.GetText(Asy.Id_Res, "_#1021", "Nombre");

            this.ETi_solution.HeaderText = _oLocal.GetText(Asy.Id_Res, "_#1019", "Sol.");
            this.ETi_Qualite.HeaderText = _oLocal.GetText(Asy.Id_Res, "_#0994", "Qualité");
            this.ETi_Duree.HeaderText = _oLocal.GetText(Asy.Id_Res, "_#0650", "Durée");

            this.Cmax_Solution.HeaderText = _oLocal.GetText(Asy.Id_Res, "_#1019", "Sol.");
            this.Cmax_qualite.HeaderText = _oLocal.GetText(Asy.Id_Res, "_#0994", "Qualité");
            this.Cmax_date.HeaderText = _oLocal.GetText(Asy.Id_Res, "_#0932", "Date");

            this.Tmax_Solution.HeaderText = _oLocal.GetText(Asy.Id_Res, "_#1019", "Sol.");
            this.Tmax_qualite.HeaderText = _oLocal.GetText(Asy.Id_Res, "_#0994", "Qualité");
            this.Tmax_duree.HeaderText = _oLocal.GetText(Asy.Id_Res, "_#0650", "Durée");

            this.qual_Solution.HeaderText = _oLocal.GetText(Asy.Id_Res, "_#0993", "Solution");
            this.qual_Qualite.HeaderText = _oLocal.GetText(Asy.Id_Res, "_#0994", "Qualité");

            tab_graphique.Text = _oLocal.GetText(Asy.Id_Res, "_#2440", "Graphiques");

            mnu_copier.Text = _oLocal.GetText(Asy.Id_Res, "_#1048", "Copier");
            mnu_enregistrer.Text = _oLocal.GetText(Asy.Id_Res, "_#2441", "Enregistrer l'image sous…");
            mnu_unzoom.Text = _oLocal.GetText(Asy.Id_Res, "_#2442", "Recadrer");

            tab_resultatsExpert.Text = _oLocal.GetText(Asy.Id_Res, "_#2443", "Résultats expert");

            btn_voirSolution2.Text = _oLocal.GetText(Asy.Id_Res, "_#2439", "Sélectionner cette solution");

            exp_Solution.HeaderText = _oLocal.GetText(Asy.Id_Res, "_#0993", "Solution");
            exp_Lmax.HeaderText = _oLocal.GetText(Asy.Id_Res, "_#0999", "Plus grand retard");
            exp_Cmax.HeaderText = _oLocal.GetText(Asy.Id_Res, "_#1000", "Date de fin de la dernière tâche");
            exp_ETi.HeaderText = _oLocal.GetText(Asy.Id_Res, "_#1002", "Somme des retards");
            exp_EUi.HeaderText = _oLocal.GetText(Asy.Id_Res, "_#2444", "Nombre d'OF en retard");

            tab_parametre.Text = _oLocal.GetText(Asy.Id_Res, "_#2445", "Paramètres");

            GroupBox1.Text = _oLocal.GetText(Asy.Id_Res, "_#2446", "Paramètres de l'ordonnancement");
            lbl_nombreSolution.Text = _oLocal.GetText(Asy.Id_Res, "_#2447", "Nombre de solutions");
            chk_limiterSolutions.Text = _oLocal.GetText(Asy.Id_Res, "_#2448", "Limiter le nombre de solutions proposées");

            gpr_choixCritere.Text = _oLocal.GetText(Asy.Id_Res, "_#2449", "Importance relative des critères de recherche");
            lbl_plusimportant.Text = _oLocal.GetText(Asy.Id_Res, "_#2450", "Plus important");
            lbl_moinsimportant.Text = _oLocal.GetText(Asy.Id_Res, "_#2451", "Moins important");

            lbl_chk_TSEUi.Text = _oLocal.GetText(Asy.Id_Res, "_#1003", "Nombre d'OF en retard");
            lbl_chk_TSETi.Text = _oLocal.GetText(Asy.Id_Res, "_#1002", "Somme des retards");
            lbl_chk_Cmax.Text = _oLocal.GetText(Asy.Id_Res, "_#1000", "Date de fin de la dernière tâche");
            lbl_chk_Lmax.Text = _oLocal.GetText(Asy.Id_Res, "_#0999", "Plus grand retard");

            // The two translated pieces are joined with a newline so the checkbox caption shows on
            // two lines.
            chk_activerAG.Text = _oLocal.GetText(Asy.Id_Res, "_#2452", "Activer la diversification ") + Environment.NewLine + _oLocal.GetText(Asy.Id_Res, "_#2453", "(Algorithme Génétique)");

            lbl_rapide.Text = _oLocal.GetText(Asy.Id_Res, "_#2454", "Qualité de l'ordonnancement") + " : ";

            btn_ordonnancer.Text = _oLocal.GetText(Asy.Id_Res, "_#2455", "Ordonnancer");
            btn_fermer.Text = _oLocal.GetText(Asy.Id_Res, "_#0684", "Fermer");

            lbl_invalide.Text = _oLocal.GetText(Asy.Id_Res, "_#2456", "Les solutions ne sont plus valides. Veuillez relancer l'ordonnancement.");

            // The title is a fixed prefix followed by the translated window name.
            this.Text = "ObvaLio 4 : " + _oLocal.GetText(Asy.Id_Res, "_#2457", "Ordonnancement v3");

            lbl_rouge.Text = _oLocal.GetText(Asy.Id_Res, "_#2458", "La solution actuellement projetée est affichée en rouge");
            lbl_rouge2.Text = _oLocal.GetText(Asy.Id_Res, "_#2458", "La solution actuellement projetée est affichée en rouge");

            btn_rafraichir.Text = _oLocal.GetText(Asy.Id_Res, "_#2459", "Rafraîchir le classement");
            rdb_contribution.Text = _oLocal.GetText(Asy.Id_Res, "_#2460", "Qualité des solutions");
            rdb_projection.Text = _oLocal.GetText(Asy.Id_Res, "_#2461", "Nuage des solutions");

            grp_type.Text = _oLocal.GetText(Asy.Id_Res, "_#2462", "Type de graphique");

            grp_analyse.Text = _oLocal.GetText(Asy.Id_Res, "_#1596", "Critères");
            chk_analyseLmax.Text = _oLocal.GetText(Asy.Id_Res, "_#0999", "Plus grand retard");
            chk_analyseCmax.Text = _oLocal.GetText(Asy.Id_Res, "_#1000", "Date de fin de la dernière tâche");
            chk_analyseETi.Text = _oLocal.GetText(Asy.Id_Res, "_#1002", "Somme des retards");
            chk_analyseEUi.Text = _oLocal.GetText(Asy.Id_Res, "_#1003", "Nombre d'OF en retard");

            grp_projection.Text = _oLocal.GetText(Asy.Id_Res, "_#2463", "Nuage");
            lbl_projAxeX.Text = _oLocal.GetText(Asy.Id_Res, "_#2464", "Axe X");
            lbl_projAxeY.Text = _oLocal.GetText(Asy.Id_Res, "_#2465", "Axe Y");

            chk_uniforme.Text = _oLocal.GetText(Asy.Id_Res, "_#2466", "Considérer que tous les critères ont la même importance");
            chk_affNumero.Text = _oLocal.GetText(Asy.Id_Res, "_#2467", "Afficher les numéros");

            chk_affectation.Text = _oLocal.GetText(Asy.Id_Res, "_#2468", "Activer l'affectation automatique des machines");

            btn_configuration.Text = _oLocal.GetText(Asy.Id_Res, "_#2469", "Configuration");
            btn_RAZ_Configuration.Text = _oLocal.GetText(Asy.Id_Res, "_#2429", "Valeurs par défaut");
        }

        public bool Formulaire_Configurer()
        {
            // This flag is only ever assigned false, so the method always returns false.
            bool Formulaire_Configurer_Error =false;

            // Registering again makes DefInstance point at this form even if the static field was
            // cleared or replaced after construction.
            s_DefInstance = this;
            _frmReduit = null;
            lbl_graphHisto.Visible = false;

            // Both lists are cleared first, so repeated calls do not duplicate entries. Items are
            // added in the same order to each list, which keeps an index meaning the same
            // criterion on both axes.
            cbo_axeX.Items.Clear();
            cbo_axeY.Items.Clear();
            cbo_axeX.Items.Add(_oLocal.GetText(Asy.Id_Res, "_#1003", "Nombre d'OF en retard"));
            cbo_axeX.Items.Add(_oLocal.GetText(Asy.Id_Res, "_#1002", "Somme des retards"));
            cbo_axeX.Items.Add(_oLocal.GetText(Asy.Id_Res, "_#0999", "Plus grand retard"));
            cbo_axeX.Items.Add(_oLocal.GetText(Asy.Id_Res, "_#1000", "Date de fin de la dernière tâche"));
            cbo_axeX.SelectedIndex = 0;

            cbo_axeY.Items.Add(_oLocal.GetText(Asy.Id_Res, "_#1003", "Nombre d'OF en retard"));
            cbo_axeY.Items.Add(_oLocal.GetText(Asy.Id_Res, "_#1002", "Somme des retards"));
            cbo_axeY.Items.Add(_oLocal.GetText(Asy.Id_Res, "_#0999", "Plus grand retard"));
            cbo_axeY.Items.Add(_oLocal.GetText(Asy.Id_Res, "_#1000", "Date de fin de la dernière tâche"));
            // The X axis defaults to index 0 (late orders) and the Y axis to index 3 (end date of
            // the last task). _index_item_date_fin records that the end-date item sits at position
            // 3.
            cbo_axeY.SelectedIndex = 3;
            _index_item_date_fin = 3;

            // The registry quality value is 1-based and the trackbar is 0-based: a stored 3
            // becomes trackbar value 2. A WinForms TrackBar throws ArgumentOutOfRangeException if
            // the result falls outside its Minimum..Maximum range, and the same holds for the
            // trackbars below.
            trb_qualite.Value = _oPlanning.SysRegistre.QUALITE_RECHERCHE - 1;

            trb_Cmax.Value = (Int32)(_oPlanning.SysRegistre.Get_Valeur_Registre(
                eChapitreSysRegistre.ORDONNANCEMENT,
                eSousChapitreSysRegistre_Ordonnancement.PARAMETRES_V3,
                eCleSysRegistre_Ordonnancement_V3.ALPHA_CMAX));

            trb_Lmax.Value = (Int32)(_oPlanning.SysRegistre.Get_Valeur_Registre(
                eChapitreSysRegistre.ORDONNANCEMENT,
                eSousChapitreSysRegistre_Ordonnancement.PARAMETRES_V3,
                eCleSysRegistre_Ordonnancement_V3.ALPHA_LMAX));

            trb_ETi.Value = (Int32)(_oPlanning.SysRegistre.Get_Valeur_Registre(
                eChapitreSysRegistre.ORDONNANCEMENT,
                eSousChapitreSysRegistre_Ordonnancement.PARAMETRES_V3,
                eCleSysRegistre_Ordonnancement_V3.ALPHA_ETI));

            trb_EUi.Value = (Int32)(_oPlanning.SysRegistre.Get_Valeur_Registre(
                eChapitreSysRegistre.ORDONNANCEMENT,
                eSousChapitreSysRegistre_Ordonnancement.PARAMETRES_V3,
                eCleSysRegistre_Ordonnancement_V3.ALPHA_EUI));

            chk_limiterSolutions.Checked = (Boolean)(_oPlanning.SysRegistre.Get_Valeur_Registre(
                eChapitreSysRegistre.ORDONNANCEMENT,
                eSousChapitreSysRegistre_Ordonnancement.PARAMETRES_V3,
                eCleSysRegistre_Ordonnancement_V3.LIMITER_NOMBRE_SOLUTION));

            // The maximum number of proposed solutions is read whether or not limiting is enabled.
            int nombreMaxSolutions = (int)_oPlanning.SysRegistre.Get_Valeur_Registre(
                eChapitreSysRegistre.ORDONNANCEMENT,
                eSousChapitreSysRegistre_Ordonnancement.PARAMETRES_V3,
                eCleSysRegistre_Ordonnancement_V3.NOMBRE_SOLUTION);
            // A stored zero is treated as "not set" and replaced by 10, so the up-down control is
            // never given zero from here.
            if (nombreMaxSolutions == 0)
            {
                nombreMaxSolutions = 10;
            }
            upd_nombreSolutions.Value = nombreMaxSolutions;

            chk_activerAG.Checked = (Boolean)_oPlanning.SysRegistre.Get_Valeur_Registre(
                eChapitreSysRegistre.ORDONNANCEMENT,
                eSousChapitreSysRegistre_Ordonnancement.PARAMETRES_V3_AVANCE,
                eCleSysRegistre_Ordonnancement_V3_Niveau_Recherche.ACTIVATION_MODE_RECHERCHE_AG);

            chk_affectation.Checked = (Boolean)_oPlanning.SysRegistre.Get_Valeur_Registre(
                eChapitreSysRegistre.ORDONNANCEMENT,
                eSousChapitreSysRegistre_Ordonnancement.PARAMETRES_V3,
                eCleSysRegistre_Ordonnancement_V3.AFFECTATION_AUTOMATIQUE_MACHINE);

            _alphasUtilisateur[0] = Convert.ToDouble(_oPlanning.SysRegistre.Get_Valeur_Registre(
                eChapitreSysRegistre.ORDONNANCEMENT,
                eSousChapitreSysRegistre_Ordonnancement.PARAMETRES_V3,
                eCleSysRegistre_Ordonnancement_V3.ALPHA_LMAX));
            _alphasUtilisateur[1] = Convert.ToDouble(_oPlanning.SysRegistre.Get_Valeur_Registre(
                eChapitreSysRegistre.ORDONNANCEMENT,
                eSousChapitreSysRegistre_Ordonnancement.PARAMETRES_V3,
                eCleSysRegistre_Ordonnancement_V3.ALPHA_CMAX));
            _alphasUtilisateur[2] = Convert.ToDouble(_oPlanning.SysRegistre.Get_Valeur_Registre(
                eChapitreSysRegistre.ORDONNANCEMENT,
                eSousChapitreSysRegistre_Ordonnancement.PARAMETRES_V3,
                eCleSysRegistre_Ordonnancement_V3.ALPHA_ETI));
            _alphasUtilisateur[3] = Convert.ToDouble(_oPlanning.SysRegistre.Get_Valeur_Registre(
                eChapitreSysRegistre.ORDONNANCEMENT,
                eSousChapitreSysRegistre_Ordonnancement.PARAMETRES_V3,
                eCleSysRegistre_Ordonnancement_V3.ALPHA_EUI));

            // _batch is cleared only after all values are loaded. The quality handler is then
            // called directly with null sender and arguments, so that handler must not use them.
            _batch = false;
            trb_qualite_ValueChanged(null, null);

            //maximisation du graphique
            //réduire la partie de droite
            pan_graphique.Location = new Point(26, 6);
            // The graph panel is moved and widened by the configuration panel's width, letting the
            // graph take over the space on the right.
            pan_graphique.Width += pan_configurationGraphique.Width;

            return Formulaire_Configurer_Error;
        }

        /// <summary>
        /// Closes the reduced window if one is open, then closes and disposes the expert form and
        /// drops its reference. After that it settles the planning history according to _invalide.
        /// </summary>
        private void frmOrdonnancementV3_FormClosing(System.Object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (_frmReduit != null)
            {
                _frmReduit.Close();
            }

            _frmConfigExpert.Close();
            _frmConfigExpert.Dispose();
            _frmConfigExpert = null;

            if (_invalide)
            {
                // Cancelling the history group happens before the instance is unloaded and before
                // the main window's planning aid is cleared.
                _oPlanning.Historique.Annuler_Groupe();
            }
            UnloadDefInstance();
            
            
            // Passing null clears the planning aid shown in the main window's Gantt.
            frmMain.MDI_Gantt_Aide_Planification(null);

            if (!_invalide)
            {
                // Type.Missing is passed as the optional argument of Valider_Groupe. The quick
                // menu is reconfigured only when the solutions were kept.
                this._oPlanning.Historique.Valider_Groupe(Type.Missing);
                frmMain.Configuration_Menu_Rapide();
            }
        }

        /// <summary>
        /// Maps the scheduler exception's code to a translated message, and any code not listed
        /// keeps the default text. It then appends the operation id when code_ope is positive and
        /// the machine id when code_machine is non-empty; GetText fills %1 with the extra argument.
        /// Example: code -7 with code_ope 42 and no machine gives the locked-operations message
        /// followed by the task id 42.
        /// </summary>
        private string construireMessageErreur(ref cla_ordoException p_ex)
        {
            String message = "Unknow error";

            if (p_ex.code == -3)
            {
                message = _oLocal.GetText(Asy.Id_Res, "_#0581", "La procédure d'ordonnancement n'a pas pu s'exécuter correctement, code erreur -2 (dépassement de capacité), veuillez contacter votre administrateur.");
            }
            else if (p_ex.code == -5)
            {
                message = _oLocal.GetText(Asy.Id_Res, "_#0582", "La procédure d'ordonnancement n'a pas pu s'exécuter correctement, code erreur -3 (ressource déjà référencée), veuillez contacter votre administrateur.");
            }
            else if (p_ex.code == -1)
            {
                message = _oLocal.GetText(Asy.Id_Res, "_#0583", "La procédure d'ordonnancement n'a pas pu s'exécuter correctement, code erreur -4 (ressource non référencée), veuillez contacter votre administrateur.");
            }
            else if (p_ex.code == -2)
            {
                message = _oLocal.GetText(Asy.Id_Res, "_#0585", "La procédure d'ordonnancement n'a pas pu s'exécuter correctement, code erreur -6 (opération non référencée), veuillez contacter votre administrateur.");
            }
            else if (p_ex.code == -8)
            {
                message = _oLocal.GetText(Asy.Id_Res, "_#0586", "La procédure d'ordonnancement n'a pas pu s'exécuter correctement, code erreur -7 (gestion des cycles impossible), veuillez contacter votre administrateur.");
            }
            else if (p_ex.code == -6)
            {
                message = _oLocal.GetText(Asy.Id_Res, "_#2470", "La procédure d'ordonnancement n'a pas pu s'exécuter correctement, code erreur -9 (élément technique non référencé), veuillez contacter votre administrateur.");
            }
            else if (p_ex.code == -4)
            {
                message = _oLocal.GetText(Asy.Id_Res, "_#2471", "La procédure d'ordonnancement n'a pas pu s'exécuter correctement, code erreur -9 (élément technique déjà référencé), veuillez contacter votre administrateur.");
            }
            else if (p_ex.code == -7)
            {
                message = _oLocal.GetText(Asy.Id_Res, "_#0588", "La présence d'opérations verrouillées a rendu impossible la génération d'un ordonnancement.");
            }
            else if (p_ex.code == -9)
            {
                message = _oLocal.GetText(Asy.Id_Res, "_#2472", "La procédure d'ordonnancement n'a pas pu s'exécuter correctement, erreur critique, veuillez contacter votre administrateur.");
            }

            if (p_ex.code_ope > 0)
            {
                message = message + _oLocal.GetText(Asy.Id_Res, "_#3286", "%/Identifiant de la tâche en cause : %1 ", p_ex.code_ope.ToString());
            }

            if (!string.IsNullOrEmpty(p_ex.code_machine))
            {
                message = message + _oLocal.GetText(Asy.Id_Res, "_#3287", "%/Identifiant de la ressource en cause : %1 ", p_ex.code_machine);
            }

            return message;
        }

        public void setInvalide()
        {
            // Marks the solutions as stale, shows the warning label and drops the scheduler
            // object. Action_AfficherSolutionSelectionnee checks _invalide before touching _oOrdo,
            // so it does not reach the null reference.
            _invalide = true;
            lbl_invalide.Visible = true;
            _oOrdo = null;
        }

        public void Action_AfficherSolutionSelectionnee()
        {
            // The form is made topmost for the duration of the projection and released at the end,
            // so it stays in front while the planning is redrawn.
            this.TopMost = true;
            this.BringToFront();

            // Nothing is projected unless the solutions are still valid and a row is selected in
            // the quality grid.
            if (!_invalide && gri_qualite.SelectedRows.Count > 0)
            {
                this.Cursor = Cursors.WaitCursor;

                //option de calage à droite à remplacer par false
                _oPlanning.SysRegistre.Mode_Calage_Droite = false;
                _oMain.Configuration_Menu_Planification();

                // The first cell must hold a boxed int, since this cast unboxes it. The value is
                // the 1-based solution number: a row showing 3 reads _ordreSolution[2], which
                // gives the solution's position inside _oOrdo.
                int j = (int)gri_qualite.SelectedRows[0].Cells[0].Value;
                //afficher la solution sélectionnée
                if (_oOrdo.afficherSolution(_ordreSolution[j - 1]))
                {
                    // Changed tasks in the main window are refreshed only when afficherSolution
                    // reports success.
                    _oMain.MDI_Mettre_A_Jour_Taches_Modifiees(false, true, true);
                }

                //changement de la couleur de l'ancienne solution projetée
                if (this.numeroSolutionEnCours >= 0)
                {
                    Color coul;
                    // The previously projected row loses its red colour in all six grids. It
                    // becomes white if it is the initial solution and black otherwise, while the
                    // reduced window's table always goes back to black.
                    if (_oOrdo.isSolutionInitiale(_ordreSolution[this.numeroSolutionEnCours - 1]))
                    {
                        coul = Color.White;
                    }
                    else
                    {
                        coul = Color.Black;
                    }
                    colorerLigne(this.numeroSolutionEnCours, this.gri_qualite, coul);
                    colorerLigne(this.numeroSolutionEnCours, this.gri_resultatCmax, coul);
                    colorerLigne(this.numeroSolutionEnCours, this.gri_resultatLmax, coul);
                    colorerLigne(this.numeroSolutionEnCours, this.gri_resultatETi, coul);
                    colorerLigne(this.numeroSolutionEnCours, this.gri_resultatEUi, coul);
                    colorerLigne(this.numeroSolutionEnCours, this.gri_Resultats, coul);
                    if (this._frmReduit != null)
                    {
                        colorerLigne(this.numeroSolutionEnCours, this._frmReduit.table, Color.Black);
                    }
                }
                //changement de la couleur de la solution projetée
                this.numeroSolutionEnCours = j;
                // The newly projected solution is shown in red in every result grid and in the
                // reduced window if it is open, as the lbl_rouge captions announce.
                colorerLigne(j, this.gri_qualite, Color.Red);
                colorerLigne(j, this.gri_resultatCmax, Color.Red);
                colorerLigne(j, this.gri_resultatLmax, Color.Red);
                colorerLigne(j, this.gri_resultatETi, Color.Red);
                colorerLigne(j, this.gri_resultatEUi, Color.Red);
                colorerLigne(j, this.gri_Resultats, Color.Red);
                if (this._frmReduit != null)
                {
                    colorerLigne(this.numeroSolutionEnCours, this._frmReduit.table, Color.Red);
                }
                // The wait cursor set at the start is reset only inside this branch, which is the
                // only place it was set.
                this.Cursor = Cursors.Default;
            }

            // Topmost is released and the form brought forward again, whether or not a solution
            // was projected.
            this.TopMost = false;
            this.BringToFront();
        }
    }
}
