using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DirectPlanning.AppLayer;

namespace DirectPlanning.WinLayer
{
    /// <summary>
    /// La fenêtre des tâches en alerte, que la fenêtre principale ouvre sur son propre fil : une
    /// ligne (ctlAlerte) par tâche en alerte, dans l'ordre des débuts, avec ses alertes non
    /// acquittées (claControleurListeAlertes). Un clic sélectionne la tâche dans le Gantt, un
    /// double-clic ouvre son détail, un clic sur une alerte l'acquitte. La fenêtre s'ancre à gauche
    /// ou à droite de l'écran de la fenêtre principale, se réduit en bandeau, et ses options
    /// (exclure les tâches terminées, les alertes de cycle, les tâches avant une date) sont celles
    /// du registre des alertes.
    /// </summary>
    public partial class frmListeTachesAlertes
    {
        public delegate void SuspendedChangeEventHandler(object sender, EventBoolean e);

        public delegate void AffichageEnCoursChangeEventHandler(object sender, EventBoolean e);

        public frmListeTachesAlertes(claBag p_oBag, ClaAppPlanning p_oPlanning, frmMain p_FrmMain)
        {
            _oBag = p_oBag;
            _oPlanning = p_oPlanning;
            _FrmMain = p_FrmMain;
            _oControleur = new claControleurListeAlertes(p_oBag, p_oPlanning);
            _lstControles = new Dictionary<long, ctlAlerte>();
            _lstModification = new Dictionary<long, bool[]>();
            _lstQueue = new Queue<long>();
            _lstTachesSelectionner = new List<long>();
            // Les lignes existent avant InitializeComponent, dont le Resize les parcourt.
            InitializeComponent();
            _ModeSaisie = p_oPlanning.ModeSaisie;
            _blnAncrer = true;
            _tmrUpdate = new System.Windows.Forms.Timer { Interval = 1000 };
            _tmrUpdate.Tick += (s, e) => f_Traiter_File();
            _tmrUpdate.Start();
            Width = STD_WIDTH;
        }

        #region Propriétés lues par la fenêtre principale

        public frmMain FrmMain
        {
            get => _FrmMain;
            set => _FrmMain = value;
        }

        /// <summary>Mode de saisie du planning : en consultation, les alertes ne s'acquittent pas.</summary>
        public eModeSaisie ModeSaisie
        {
            get => _ModeSaisie;
            set
            {
                _ModeSaisie = value;
                foreach (ctlAlerte w_Ctl in _lstControles.Values)
                    w_Ctl.ReadOnly = f_Lecture_Seule();
            }
        }

        /// <summary>La fenêtre se ferme (la fenêtre principale attend la fin avant de la libérer).</summary>
        public bool IsClosing
        {
            get => _blnFormClosing;
            set => _blnFormClosing = value;
        }

        /// <summary>La fenêtre est ancrée au bord de l'écran.</summary>
        public bool Ancrer => _blnAncrer;

        public bool DockLeft => _blnAncrer && !_blnAncrerDroite;

        public bool DockRight => _blnAncrer && _blnAncrerDroite;

        /// <summary>Largeur de la fenêtre ouverte, et réduite en bandeau.</summary>
        public int Extended_Width => _blnReduced ? STD_REDUCED : Width;

        public int Reduced_Width => STD_REDUCED;

        /// <summary>La liste est ouverte (pas réduite en bandeau) : gardé dans les préférences de l'utilisateur.</summary>
        public bool Status_Fenetre_Principale => !_blnReduced;

        public bool SurEcranPrincipal => Screen.FromControl(this).Primary;

        public bool frmMainMultiScreen
        {
            get => _frmMainMultiScreen;
            set => _frmMainMultiScreen = value;
        }

        public bool Masquage_En_Cours
        {
            get => _Masquage_En_Cours;
            set => _Masquage_En_Cours = value;
        }

        /// <summary>Les tâches modifiées ne sont pas remises à jour tant que c'est vrai (elles attendent dans la file).</summary>
        public bool Suspend_Traitements
        {
            get => _Suspend_Traitements;
            set => _Suspend_Traitements = value;
        }

        public bool Suspend_Timer
        {
            get => _Suspend_Timer;
            set => _Suspend_Timer = value;
        }

        /// <summary>Nombre de tâches montrées.</summary>
        public int Nombre_Taches => _lstControles.Count;

        #endregion

        #region Actions de la fenêtre principale

        public IntPtr GetHandle()
        {
            return InvokeRequired ? (IntPtr)Invoke(new Func<IntPtr>(() => Handle)) : Handle;
        }

        /// <summary>Prend le mode de saisie, les textes de la fenêtre principale et les options, puis charge la liste.</summary>
        public void Formulaire_Configurer(eModeSaisie p_ModeSaisie)
        {
            ModeSaisie = p_ModeSaisie;
            f_Localiser();
            _blnOptionChanger = true;
            chk_Tache_Terminee.Checked = f_Option(eCleSysRegistre_AlertesOptions.SUPPRIMEES_EXCLUES);
            chk_Alerte_Cycle.Checked = f_Option(eCleSysRegistre_AlertesOptions.CYCLES_EXCLUS);
            chk_Date_Limite.Checked = f_Option(eCleSysRegistre_AlertesOptions.DATE_LIMITE);
            dte_Date_Limite_Options.BoxDate = Convert.ToDateTime(_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.ALERTES, eSousChapitreSysRegistre_Alertes.GENERALES, eCleSysRegistre_AlertesOptions.DATE_LIMITE_DATE));
            dte_Date_Limite_Options.ReadOnly = !chk_Date_Limite.Checked;
            _blnOptionChanger = false;
            RechargerListe();
        }

        /// <summary>
        /// Place la fenêtre au départ : ancrée (p_blnAncrer et la préférence d'ancrage de
        /// l'utilisateur) sur le bord gauche de l'écran de la fenêtre principale, sur toute sa
        /// hauteur ; réduite en bandeau quand l'utilisateur l'avait laissée ainsi.
        /// </summary>
        public void Position_Depart(bool p_blnAncrer)
        {
            _blnAncrer = p_blnAncrer && Convert.ToBoolean(_oPlanning.Utilisateur_Courant.GetPreferenceFenetreListeAlertes(eCleSysRegistreUtilisateur_Fenetre_Liste_Alerte.Ancrage));
            _blnReduced = !Convert.ToBoolean(_oPlanning.Utilisateur_Courant.GetPreferenceFenetreListeAlertes(eCleSysRegistreUtilisateur_Fenetre_Liste_Alerte.Fenetre_Principale_Ouverte));
            Rectangle w_Zone = f_Zone_Ecran();
            if (_blnAncrer)
                f_Ancrer(w_Zone, false);
            else
                Bounds = new Rectangle(w_Zone.Left, w_Zone.Top, _blnReduced ? STD_REDUCED : STD_WIDTH, Math.Min(STD_HEIGHT, w_Zone.Height));
            f_Afficher_Reduction();
        }

        public void Action_Bascule_Dock_Left(object sender)
        {
            f_Ancrer(f_Zone_Ecran(), false);
            _FrmMain?.Resize_FromAlerte(1);
        }

        public void Action_Bascule_Dock_Right(object sender)
        {
            f_Ancrer(f_Zone_Ecran(), true);
            _FrmMain?.Resize_FromAlerte(2);
        }

        /// <summary>Les alertes suivent l'état du Gantt (ses tâches visibles).</summary>
        public void Actualise_FormStatus()
        {
            if (_FrmMain != null)
                _oControleur.FormStatus = _FrmMain.FormStatus;
        }

        /// <summary>Refait toute la liste : une ligne par tâche en alerte, dans l'ordre des débuts.</summary>
        public void RechargerListe()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action(RechargerListe));
                return;
            }
            if (_blnSuspended || _oPlanning == null)
                return;
            AffichageEnCoursChange?.Invoke(this, new EventBoolean(true));
            _blnAffichageEncours = true;
            FlowLayoutPanel1.SuspendLayout();
            try
            {
                foreach (ctlAlerte w_Ctl in _lstControles.Values)
                    f_Liberer(w_Ctl);
                _lstControles.Clear();
                FlowLayoutPanel1.Controls.Clear();
                _oControleur.DataTableListe.Clear();
                _oControleur.Charger_Liste();
                DataRow[] w_Lignes = _oControleur.DataTableListe.Select("", "DATE_DEBUT", DataViewRowState.CurrentRows);
                _oControleur.Charger_Detail(w_Lignes.Select(r => Convert.ToInt64(r["ID"])).ToList());
                foreach (DataRow w_Ligne in w_Lignes)
                    f_Ajouter(w_Ligne);
            }
            finally
            {
                FlowLayoutPanel1.ResumeLayout();
                _blnAffichageEncours = false;
                AffichageEnCoursChange?.Invoke(this, new EventBoolean(false));
            }
            f_Afficher_Nombre();
        }

        /// <summary>La tâche a changé : elle sera remise à jour dans la liste au prochain passage de la file.</summary>
        public void MiseAJour_Tache(long p_IdTache)
        {
            lock (_lstQueue)
            {
                if (!_lstQueue.Contains(p_IdTache))
                    _lstQueue.Enqueue(p_IdTache);
            }
        }

        /// <summary>Sélectionne la ligne de la tâche p_IdTache (les autres ne le sont plus) ; -1 n'en sélectionne aucune.</summary>
        public void SelectionTache(long p_IdTache, bool p_blnSelection)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action(() => SelectionTache(p_IdTache, p_blnSelection)));
                return;
            }
            _lstTachesSelectionner.Clear();
            foreach (ctlAlerte w_Ctl in _lstControles.Values)
                w_Ctl.Selectionner = p_blnSelection && w_Ctl.Id_Tache == p_IdTache;
            if (p_blnSelection && _lstControles.TryGetValue(p_IdTache, out ctlAlerte w_Selection))
            {
                _lstTachesSelectionner.Add(p_IdTache);
                FlowLayoutPanel1.ScrollControlIntoView(w_Selection);
            }
            else if (p_blnSelection)
                _lngSelectionTacheAttente = p_IdTache;
        }

        /// <summary>Suspend la fenêtre pendant un traitement de la fenêtre principale ; à la reprise, la liste est refaite.</summary>
        public void Suspend_Formulaire(bool p_blnSuspendre)
        {
            _blnSuspended = p_blnSuspendre;
            SuspendedChange?.Invoke(this, new EventBoolean(p_blnSuspendre));
            if (!p_blnSuspendre)
                RechargerListe();
        }

        public void MyDispose()
        {
            _tmrUpdate?.Stop();
            _tmrUpdate?.Dispose();
            _tmrUpdate = null;
            _oControleur?.Dispose();
            _oControleur = null;
            Dispose();
        }

        #endregion

        #region Liste

        private bool f_Lecture_Seule()
        {
            return _ModeSaisie == eModeSaisie.Consultation || _ModeSaisie == eModeSaisie.Simulation;
        }

        // Une ligne de la liste : la tâche, son début, son libellé et ses alertes non acquittées (détail du contrôleur).
        private void f_Ajouter(DataRow p_Ligne)
        {
            long w_IdTache = Convert.ToInt64(p_Ligne["ID"]);
            var w_Ctl = new ctlAlerte
            {
                Id_Tache = w_IdTache,
                DateDebut = Convert.ToDateTime(p_Ligne["DATE_DEBUT"]),
                Couleur = Color.FromArgb(p_Ligne["Couleur"] == DBNull.Value ? Color.LightGray.ToArgb() : Convert.ToInt32(p_Ligne["Couleur"])),
                Couleurs_Degradees = _Couleurs_Degradees,
                ReadOnly = f_Lecture_Seule(),
                Width = FlowLayoutPanel1.ClientSize.Width - 6,
            };
            w_Ctl.Compacte = false;
            w_Ctl.TexteLignes = new[] { Convert.ToString(p_Ligne["LIB"]), Convert.ToString(p_Ligne["ALERTE"]), w_Ctl.DateDebut.ToString("g") };
            w_Ctl.Clear_Alertes();
            foreach (DataRow w_Alerte in _oControleur.DataTableDetail.Select("ID_TACHE = " + w_IdTache + " AND ACK = false", "NUM_ALERTE DESC"))
            {
                var w_sAlerte = new sAlerte
                {
                    IdAlerte = Convert.ToInt32(w_Alerte["ID_ALERTE"]),
                    Numero_Alerte = (eNumero_Alerte)Convert.ToInt32(w_Alerte["NUM_ALERTE"]),
                    Texte = Convert.ToString(w_Alerte["Alerte"]),
                    Couleur = w_Alerte["Couleur"] == DBNull.Value ? 0 : Convert.ToInt32(w_Alerte["Couleur"]),
                };
                w_Ctl.Ajoute_Alerte(ref w_sAlerte);
            }
            w_Ctl.ClickAlerte += f_Click_Alerte;
            w_Ctl.DoubleClickAlerte += f_DoubleClick_Alerte;
            w_Ctl.ClickAcquitterAlerte += f_Acquitter_Alerte;
            _lstControles[w_IdTache] = w_Ctl;
            FlowLayoutPanel1.Controls.Add(w_Ctl);
            if (_lngSelectionTacheAttente == w_IdTache)
            {
                _lngSelectionTacheAttente = 0;
                SelectionTache(w_IdTache, true);
            }
        }

        private void f_Liberer(ctlAlerte p_Ctl)
        {
            p_Ctl.ClickAlerte -= f_Click_Alerte;
            p_Ctl.DoubleClickAlerte -= f_DoubleClick_Alerte;
            p_Ctl.ClickAcquitterAlerte -= f_Acquitter_Alerte;
            p_Ctl.Dispose();
        }

        // Les tâches modifiées qui attendent : leur ligne est refaite (ou part quand elles ne sont plus en alerte).
        private void f_Traiter_File()
        {
            if (_Suspend_Timer || _Suspend_Traitements || _blnSuspended || _blnFormClosing || _oControleur == null)
                return;
            List<long> w_Taches;
            lock (_lstQueue)
            {
                if (_lstQueue.Count == 0)
                    return;
                w_Taches = _lstQueue.ToList();
                _lstQueue.Clear();
            }
            foreach (long w_IdTache in w_Taches)
                _oControleur.Actualise_Liste(w_IdTache, _oPlanning.dsTache.TACHE.FindByID_TACHE(w_IdTache) == null);
            RechargerListe();
        }

        private void f_Click_Alerte(object sender, EventArgs e)
        {
            long w_IdTache = ((ctlAlerte)sender).Id_Tache;
            SelectionTache(w_IdTache, true);
            _FrmMain?.Action_Selectionner_Tache(w_IdTache, true, this);
        }

        private void f_DoubleClick_Alerte(object sender, EventArgs e)
        {
            _FrmMain?.Action_Modifier_Tache(((ctlAlerte)sender).Id_Tache, f_Lecture_Seule() ? eModeSaisie.Consultation : eModeSaisie.Modification, this);
        }

        /// <summary>Acquitte l'alerte cliquée de la tâche, ou toutes ses alertes ; la tâche part de la liste quand il ne lui en reste plus.</summary>
        private void f_Acquitter_Alerte(object sender, EventAlerte e)
        {
            if (((ctlAlerte)sender).ReadOnly)
                return;
            long w_IdTache = ((ctlAlerte)sender).Id_Tache;
            if (e.NumAlerte == eNumero_Alerte.Tout)
                _oControleur.AcquitterAlertes(w_IdTache, false, e.Acquitter);
            else
                _oControleur.AcquitterAlerte(w_IdTache, (long)e.NumAlerte, false, e.Acquitter);
            RechargerListe();
        }

        private void f_Afficher_Nombre()
        {
            ToolStripStatusLabel1.Text = _lstControles.Count.ToString();
            pnl_Reduce.Invalidate();
            pnl_Titre.Invalidate();
        }

        #endregion

        #region Textes, options, ancrage

        // Les textes que la fenêtre principale a préparés pour cette fenêtre (ListeTraduction).
        private void f_Localiser()
        {
            if (_blnCallLocalisation || _FrmMain == null)
                return;
            _dicLocalisations = _FrmMain.ListeTraduction;
            if (_dicLocalisations == null || _dicLocalisations.Count == 0)
                return;
            _blnCallLocalisation = true;
            Text = f_Texte("_#3376");
            var w_Tip = new ToolTip();
            w_Tip.SetToolTip(btn_dockRight, f_Texte("_#3563"));
            w_Tip.SetToolTip(btn_DockLeft, f_Texte("_#3564"));
            w_Tip.SetToolTip(btn_Change_Screen, f_Texte("_#3459"));
            w_Tip.SetToolTip(btn_Reduced_Grow_Reduce, f_Texte("_#3460"));
            w_Tip.SetToolTip(btn_Options, f_Texte("_#3587"));
        }

        private string f_Texte(string p_strCle)
        {
            return _dicLocalisations != null && _dicLocalisations.TryGetValue(p_strCle, out TexteAlerte w_Texte) ? w_Texte.Texte : string.Empty;
        }

        private bool f_Option(eCleSysRegistre_AlertesOptions p_Cle)
        {
            return Convert.ToBoolean(_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.ALERTES, eSousChapitreSysRegistre_Alertes.GENERALES, p_Cle));
        }

        // Une option changée est écrite au registre des alertes, puis la liste est refaite avec elle.
        private void f_Changer_Option(eCleSysRegistre_AlertesOptions p_Cle, object p_Valeur)
        {
            if (_blnOptionChanger)
                return;
            _oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.ALERTES, eSousChapitreSysRegistre_Alertes.GENERALES, p_Cle, p_Valeur);
            RechargerListe();
        }

        private Rectangle f_Zone_Ecran()
        {
            return (_FrmMain != null ? Screen.FromControl(_FrmMain) : Screen.FromControl(this)).WorkingArea;
        }

        // Ancre la fenêtre sur le bord gauche (ou droit) de la zone, sur toute sa hauteur.
        private void f_Ancrer(Rectangle p_Zone, bool p_blnDroite)
        {
            _blnAncrer = true;
            _blnAncrerDroite = p_blnDroite;
            int w_Largeur = _blnReduced ? STD_REDUCED : Math.Max(_intLastWidth, STD_WIDTH);
            Bounds = new Rectangle(p_blnDroite ? p_Zone.Right - w_Largeur : p_Zone.Left, p_Zone.Top, w_Largeur, p_Zone.Height);
            btn_unDock.Visible = true;
        }

        // Réduite, la fenêtre ne montre que le bandeau (pnl_Reduce) ; ouverte, la liste.
        private void f_Afficher_Reduction()
        {
            pnl_Reduce.Visible = _blnReduced;
            FlowLayoutPanel1.Visible = !_blnReduced;
            tsp_Filtre_Liste.Visible = !_blnReduced;
            pnl_Titre.Visible = !_blnReduced;
            if (_blnReduced)
            {
                if (Width > STD_REDUCED)
                    _intLastWidth = Width;
                Width = STD_REDUCED;
            }
            else if (Width <= STD_REDUCED)
                Width = Math.Max(_intLastWidth, STD_WIDTH);
            if (_blnAncrer)
                f_Ancrer(f_Zone_Ecran(), _blnAncrerDroite);
        }

        private void f_Basculer_Reduction(bool p_blnReduire)
        {
            _blnReduced = p_blnReduire;
            f_Afficher_Reduction();
            _FrmMain?.Resize_FromAlerte(3);
        }

        #endregion

        #region Evénements

        private void pnl_Titre_Paint(object sender, PaintEventArgs e)
        {
            TextRenderer.DrawText(e.Graphics, _lstControles.Count.ToString(), Font, new Rectangle(btn_reduceLeft.Right + 2, 0, Math.Max(0, btn_DockLeft.Left - btn_reduceLeft.Right - 4), pnl_Titre.Height), ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter);
        }

        private void pnl_Reduce_Paint(object sender, PaintEventArgs e)
        {
            TextRenderer.DrawText(e.Graphics, _lstControles.Count.ToString(), Font, new Rectangle(0, btn_Reduced_Grow_Reduce.Bottom + 6, pnl_Reduce.Width, 20), ForeColor, TextFormatFlags.HorizontalCenter);
        }

        private void btn_Options_Click(object sender, EventArgs e)
        {
            pnl_Options.Visible = !pnl_Options.Visible;
            if (pnl_Options.Visible)
                pnl_Options.BringToFront();
        }

        // Passe la fenêtre sur l'écran suivant, au même bord.
        private void btn_Change_Screen_Click(object sender, EventArgs e)
        {
            Screen[] w_Ecrans = Screen.AllScreens;
            if (w_Ecrans.Length < 2)
                return;
            int w_Index = Array.IndexOf(w_Ecrans, Screen.FromControl(this));
            Rectangle w_Zone = w_Ecrans[(w_Index + 1) % w_Ecrans.Length].WorkingArea;
            if (_blnAncrer)
                f_Ancrer(w_Zone, _blnAncrerDroite);
            else
                Location = new Point(w_Zone.Left, w_Zone.Top);
            _FrmMain?.Resize_FromAlerte(4);
        }

        private void btn_unDock_Click(object sender, EventArgs e)
        {
            _blnAncrer = false;
            btn_unDock.Visible = false;
            Height = Math.Min(Height, STD_HEIGHT);
            _FrmMain?.Resize_FromAlerte(5);
        }

        private void btn_reduceLeft_Click(object sender, EventArgs e)
        {
            f_Basculer_Reduction(true);
        }

        private void btn_Reduced_ReduceLeft_Click(object sender, EventArgs e)
        {
            f_Basculer_Reduction(false);
        }

        private void pnl_Reduce_DoubleClick(object sender, EventArgs e)
        {
            f_Basculer_Reduction(false);
        }

        private void btn_dockRight_Click(object sender, EventArgs e)
        {
            Action_Bascule_Dock_Right(sender);
        }

        private void btn_DockLeft_Click(object sender, EventArgs e)
        {
            Action_Bascule_Dock_Left(sender);
        }

        private void dte_Date_Limite_Options_Validated(object sender, EventArgs e)
        {
            f_Changer_Option(eCleSysRegistre_AlertesOptions.DATE_LIMITE_DATE, dte_Date_Limite_Options.BoxDate);
        }

        private void chk_Date_Limite_CheckedChanged(object sender, EventArgs e)
        {
            dte_Date_Limite_Options.ReadOnly = !chk_Date_Limite.Checked;
            f_Changer_Option(eCleSysRegistre_AlertesOptions.DATE_LIMITE, chk_Date_Limite.Checked);
        }

        private void chk_Alerte_Cycle_CheckedChanged(object sender, EventArgs e)
        {
            f_Changer_Option(eCleSysRegistre_AlertesOptions.CYCLES_EXCLUS, chk_Alerte_Cycle.Checked);
        }

        private void chk_Tache_Terminee_CheckedChanged(object sender, EventArgs e)
        {
            f_Changer_Option(eCleSysRegistre_AlertesOptions.SUPPRIMEES_EXCLUES, chk_Tache_Terminee.Checked);
        }

        private void FlowLayoutPanel1_Scroll(object sender, ScrollEventArgs e)
        {
            FlowLayoutPanel1.Invalidate();
        }

        // Un clic hors des lignes ôte la sélection.
        private void FlowLayoutPanel1_Click(object sender, EventArgs e)
        {
            SelectionTache(-1L, false);
            pnl_Options.Visible = false;
        }

        private void frmListeTachesAlertes_Activated(object sender, EventArgs e)
        {
            f_Localiser();
        }

        private void frmListeTachesAlertes_GotFocus(object sender, EventArgs e)
        {
            f_Localiser();
        }

        private void frmListeTachesAlertes_Shown(object sender, EventArgs e)
        {
            _blnFirstAction = true;
            // Montrée, la fenêtre est configurée et chargée par la fenêtre principale, qui prépare ses textes.
            _FrmMain?.FormAlerte_Initialise();
            f_Localiser();
        }

        private void frmListeTachesAlertes_FormClosing(object sender, FormClosingEventArgs e)
        {
            _blnFormClosing = true;
            _tmrUpdate?.Stop();
        }

        private void frmListeTachesAlertes_FormClosed(object sender, FormClosedEventArgs e)
        {
            _blnFormClosing = false;
        }

        private void frmListeTachesAlertes_Disposed(object sender, EventArgs e)
        {
            _tmrUpdate?.Dispose();
            _tmrUpdate = null;
        }

        // Echap ferme les options ; F5 refait la liste.
        private void frmListeTachesAlertes_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                pnl_Options.Visible = false;
            else if (e.KeyCode == Keys.F5)
                RechargerListe();
        }

        private void frmListeTachesAlertes_Leave(object sender, EventArgs e)
        {
            pnl_Options.Visible = false;
        }

        // Une fenêtre ancrée que l'on déplace n'est plus ancrée.
        private void frmListeTachesAlertes_Move(object sender, EventArgs e)
        {
            if (_blnAncrer && _blnFirstAction && !_blnAffichageEncours && !_Masquage_En_Cours && Capture)
            {
                _blnAncrer = false;
                btn_unDock.Visible = false;
            }
        }

        private void frmListeTachesAlertes_Resize(object sender, EventArgs e)
        {
            foreach (ctlAlerte w_Ctl in _lstControles.Values)
                w_Ctl.Width = FlowLayoutPanel1.ClientSize.Width - 6;
        }

        private void frmListeTachesAlertes_ResizeEnd(object sender, EventArgs e)
        {
            if (!_blnReduced)
                _intLastWidth = Width;
            _FrmMain?.Resize_FromAlerte(6);
        }

        #endregion
    }
}
