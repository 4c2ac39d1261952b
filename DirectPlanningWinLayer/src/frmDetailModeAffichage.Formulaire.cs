using Microsoft.VisualBasic.CompilerServices;
using System.Windows.Forms;
using CalreVo.Controls;

namespace DirectPlanning.WinLayer
{
	public partial class frmDetailModeAffichage : frmDetailRoot
	{
        private void frmDetailModeAffichage_KeyUp(object sender, KeyEventArgs e)
        {
            // The shortcut needs Ctrl, Alt and F12 together and a non-null bag, and it acts only
            // when IdentifiantFct equals 2.
            if (e.Control && e.Alt && e.KeyCode == Keys.F12 && _oBag != null)
            {
                if (_oBag.IdentifiantFct == 2)
                {
                    f_Affiche_Donnees();
                }
            }
        }

        private void f_Affiche_Donnees()
        {
            try
            {
                CalreVo.Kernel.frmTableViewer Donnees = new CalreVo.Kernel.frmTableViewer();
                // Both display-mode datasets are added to one viewer, which is shown modally with
                // this form as owner and disposed after it closes.
                Donnees.Ajouter_Dataset(_oPlanning.dsModeAffichage, "");
                Donnees.Ajouter_Dataset(_oPlanning.dsModeAffichageRessource, "");
                Donnees.Formulaire_Configurer();
                Donnees.ShowDialog(this);
                Donnees.Dispose();
            }
            catch (System.Exception)
            {
            }
        }

        #region "DECLARATION DES VARIABLES GLOBALES"

        /// <summary>
        /// One source list per combo zone (grouping, grouping sort, grouping display, and the same
        /// three for projection), so each combo keeps its own entries.
        /// </summary>
        private System.Collections.ArrayList _tab_source_Groupement = new System.Collections.ArrayList();

        private System.Collections.ArrayList _tab_source_Groupement_Tri = new System.Collections.ArrayList();

        private System.Collections.ArrayList _tab_source_Groupement_Affichage = new System.Collections.ArrayList();

        private System.Collections.ArrayList _tab_source_Projection = new System.Collections.ArrayList();

        private System.Collections.ArrayList _tab_source_Projection_Tri = new System.Collections.ArrayList();

        private System.Collections.ArrayList _tab_source_Projection_Affichage = new System.Collections.ArrayList();

        private System.Collections.ArrayList _tab_source_Couleur_Tache = new System.Collections.ArrayList();

        private int[] _tab_Taille_Texte = new int[5];

        /// <summary>
        /// Ten marker check boxes: index 0 holds chk_VisuMarqueur_1 and index 9 holds
        /// chk_VisuMarqueur_10. Formulaire_Grouper_Controles fills them.
        /// </summary>
        private CalreVo.Controls.VSCheckBox[] _tab_chk_VisuMarqueur = new CalreVo.Controls.VSCheckBox[10];

        private System.Windows.Forms.Label[] _tab_lbl_Layer = new System.Windows.Forms.Label[5];

        private System.Windows.Forms.Label[] _tab_lbl_Couleur_Layer = new System.Windows.Forms.Label[5];

        /// <summary>
        /// The first index is the line (0 to 4) and the second is zone A, B or C (0 to 2), the same
        /// layout as _tab_txt_Zone_Layer.
        /// </summary>
        private string[,] _tab_key_zone_Layer = new string[5, 3];

        /// <summary>
        /// The three zone boxes of each line; for example, [2,1] is txt_Zone_Layer_3_B.
        /// </summary>
        private CalreVo.Controls.VSTextBox[,] _tab_txt_Zone_Layer = new CalreVo.Controls.VSTextBox[5, 3];

        /// <summary>
        /// The colour combo of each line, with the same 0-to-4 indexing as the labels.
        /// </summary>
        private CalreVo.Controls.VSComboBox[] _tab_cbo_Couleur_Layer = new CalreVo.Controls.VSComboBox[5];

        /// <summary>
        /// Only the outer array is created here; each ArrayList element stays null until it is
        /// assigned.
        /// </summary>
        private System.Collections.ArrayList[] _tab_source_Couleur_Layer = new System.Collections.ArrayList[5];

        /// <summary>
        /// Seven slots, unlike the five-line arrays; as with the layer lists, each element starts
        /// null.
        /// </summary>
        private System.Collections.ArrayList[] _tab_source_Couleur_Detail_Tache = new System.Collections.ArrayList[7];

        private CalreVo.Controls.VSCheckBox[] _tab_chk_Couleur_Layer = new CalreVo.Controls.VSCheckBox[5];

        /// <summary>
        /// Index 0 holds pic_echange_12 and index 3 holds pic_echange_45, one picture per adjacent
        /// pair of the five lines.
        /// </summary>
        private System.Windows.Forms.PictureBox[] _tab_pic_Echange = new System.Windows.Forms.PictureBox[4];

        private double[] _tabCoeff = new double[6];
        #endregion

        #region "CONSTRUCTEURS"
        /// <summary>
        /// This path only runs InitializeComponent; it sets up no bag or planning and does no
        /// control grouping.
        /// </summary>
        public frmDetailModeAffichage()
        {
            InitializeComponent();
        }

        public frmDetailModeAffichage(claBag p_oBag, DirectPlanning.AppLayer.ClaAppPlanning p_oPlanning, frmListeRoot p_frmListeParent) : base(p_oBag, p_oPlanning, p_frmListeParent)
        {
            // _blnCheckChange stays true while the controls are built, so the check-box handlers
            // return early for events raised during construction. It is cleared only after
            // grouping and the tvw_Ressource setup are done.
            _blnCheckChange = true;
            InitializeComponent();
            // Must come after InitializeComponent, because it copies the controls that call
            // creates into the arrays.
            Formulaire_Grouper_Controles();
            // The resource tree gets the planning that was handed to the base constructor.
            tvw_Ressource.oPlanning = _oPlanning;
            _blnCheckChange = false;
        }
        #endregion

        #region "Procedures PRIVEES"

        /// <summary>
        /// Copies the designer controls into index-based arrays so later code can loop over lines,
        /// zones and markers. It must run before any code that indexes those arrays, such as the
        /// label loop in Formulaire_Localiser.
        /// </summary>
        private void Formulaire_Grouper_Controles()
        {
            _tab_lbl_Layer[0] = lbl_layer_1;
            _tab_lbl_Layer[1] = lbl_layer_2;
            _tab_lbl_Layer[2] = lbl_layer_3;
            _tab_lbl_Layer[3] = lbl_layer_4;
            _tab_lbl_Layer[4] = lbl_layer_5;
            _tab_lbl_Couleur_Layer[0] = lbl_Couleur_Layer_1;
            _tab_lbl_Couleur_Layer[1] = lbl_Couleur_Layer_2;
            _tab_lbl_Couleur_Layer[2] = lbl_Couleur_Layer_3;
            _tab_lbl_Couleur_Layer[3] = lbl_Couleur_Layer_4;
            _tab_lbl_Couleur_Layer[4] = lbl_Couleur_Layer_5;
            _tab_chk_Couleur_Layer[0] = chk_Couleur_Layer_1;
            _tab_chk_Couleur_Layer[1] = chk_Couleur_Layer_2;
            _tab_chk_Couleur_Layer[2] = chk_Couleur_Layer_3;
            _tab_chk_Couleur_Layer[3] = chk_Couleur_Layer_4;
            _tab_chk_Couleur_Layer[4] = chk_Couleur_Layer_5;
            _tab_cbo_Couleur_Layer[0] = cbo_Couleur_Layer_1;
            _tab_cbo_Couleur_Layer[1] = cbo_Couleur_Layer_2;
            _tab_cbo_Couleur_Layer[2] = cbo_Couleur_Layer_3;
            _tab_cbo_Couleur_Layer[3] = cbo_Couleur_Layer_4;
            _tab_cbo_Couleur_Layer[4] = cbo_Couleur_Layer_5;
            _tab_txt_Zone_Layer[0, 0] = txt_Zone_Layer_1_A;
            _tab_txt_Zone_Layer[0, 1] = txt_Zone_Layer_1_B;
            _tab_txt_Zone_Layer[0, 2] = txt_Zone_Layer_1_C;
            _tab_txt_Zone_Layer[1, 0] = txt_Zone_Layer_2_A;
            _tab_txt_Zone_Layer[1, 1] = txt_Zone_Layer_2_B;
            _tab_txt_Zone_Layer[1, 2] = txt_Zone_Layer_2_C;
            _tab_txt_Zone_Layer[2, 0] = txt_Zone_Layer_3_A;
            _tab_txt_Zone_Layer[2, 1] = txt_Zone_Layer_3_B;
            _tab_txt_Zone_Layer[2, 2] = txt_Zone_Layer_3_C;
            _tab_txt_Zone_Layer[3, 0] = txt_Zone_Layer_4_A;
            _tab_txt_Zone_Layer[3, 1] = txt_Zone_Layer_4_B;
            _tab_txt_Zone_Layer[3, 2] = txt_Zone_Layer_4_C;
            _tab_txt_Zone_Layer[4, 0] = txt_Zone_Layer_5_A;
            _tab_txt_Zone_Layer[4, 1] = txt_Zone_Layer_5_B;
            _tab_txt_Zone_Layer[4, 2] = txt_Zone_Layer_5_C;
            _tab_pic_Echange[0] = pic_echange_12;
            _tab_pic_Echange[1] = pic_echange_23;
            _tab_pic_Echange[2] = pic_echange_34;
            _tab_pic_Echange[3] = pic_echange_45;
            _tab_chk_VisuMarqueur[0] = chk_VisuMarqueur_1;
            _tab_chk_VisuMarqueur[1] = chk_VisuMarqueur_2;
            _tab_chk_VisuMarqueur[2] = chk_VisuMarqueur_3;
            _tab_chk_VisuMarqueur[3] = chk_VisuMarqueur_4;
            _tab_chk_VisuMarqueur[4] = chk_VisuMarqueur_5;
            _tab_chk_VisuMarqueur[5] = chk_VisuMarqueur_6;
            _tab_chk_VisuMarqueur[6] = chk_VisuMarqueur_7;
            _tab_chk_VisuMarqueur[7] = chk_VisuMarqueur_8;
            _tab_chk_VisuMarqueur[8] = chk_VisuMarqueur_9;
            _tab_chk_VisuMarqueur[9] = chk_VisuMarqueur_10;
        }

        protected override void Formulaire_Localiser()
        {
            // The base texts are set first; the form caption set next is reused further down as
            // the label of both restriction period boxes.
            base.Formulaire_Localiser();
            // Textes des libellés
            Text = _oLocal.GetText(Asy.Id_Res, "_#1684", "Configuration des modes d'affichage");
            // \\\\\\\_ONGLETS Du FORMULAIRE _\\\\\\\ \\
            ong_Affichage_1.Text = _oLocal.GetText(Asy.Id_Res, "_#1685", "Affichage du Planning");
            ong_Affichage_2.Text = _oLocal.GetText(Asy.Id_Res, "_#1686", "Affichage des Tâches");
            ong_Affichage_3.Text = _oLocal.GetText(Asy.Id_Res, "_#1687", "Affichage des Marqueurs");
            ong_Affichage_Rest.Text = _oLocal.GetText(Asy.Id_Res, "_#1688", "Restrictions d'affichage");
            ong_Affichage_Echelle.Text = _oLocal.GetText(Asy.Id_Res, "_#1689", "Echelle de temps");
            // \\\\\\\\\\\\\_ FIN ONGLETS _/////////////// \\
            grp_Projection.Text = _oLocal.GetText(Asy.Id_Res, "_#1690", "Projection");
            txt_Lib.LabelText = _oLocal.GetText(Asy.Id_Res, "_#1691", "Nom du mode d'affichage") + " :";
            lbl_Zone_Groupement.Text = _oLocal.GetText(Asy.Id_Res, "_#1692", "Groupement") + " :";
            lbl_Zone_Groupement_Tri.Text = _oLocal.GetText(Asy.Id_Res, "_#1693", "Tri") + " :";
            lbl_Zone_Groupement_Tri_Asc.Text = _oLocal.GetText(Asy.Id_Res, "_#1694", "Sens") + " :";
            lbl_Zone_Groupement_Affichage.Text = _oLocal.GetText(Asy.Id_Res, "_#1589", "Afficher") + " :";
            lbl_Zone_Projection.Text = _oLocal.GetText(Asy.Id_Res, "_#1695", "Une ligne par") + " :";
            lbl_Zone_Projection_Tri.Text = _oLocal.GetText(Asy.Id_Res, "_#1693", "Tri") + " :";
            lbl_Zone_Projection_Tri_Asc.Text = _oLocal.GetText(Asy.Id_Res, "_#1694", "Sens") + " :";
            lbl_Zone_Projection_Affichage.Text = _oLocal.GetText(Asy.Id_Res, "_#1589", "Afficher") + " :";
            grp_EchelleTemps.Text = _oLocal.GetText(Asy.Id_Res, "_#1689", "Echelle de temps");
            lbl_Echelle_Temps.Text = _oLocal.GetText(Asy.Id_Res, "_#1689", "Echelle de temps");
            chk_Affiche_Grille.LabelText = _oLocal.GetText(Asy.Id_Res, "_#1696", "Voir les graduations secondaires (Grises)");
            chk_Echelle_Temps_Condensee.LabelText = _oLocal.GetText(Asy.Id_Res, "_#1697", "Condenser l'échelle de temps");
            chk_Rest_Avant.Text = _oLocal.GetText(Asy.Id_Res, "_#1698", "Ne pas afficher les tâches situées :");
            rad_Rest_Avant_Date.Text = _oLocal.GetText(Asy.Id_Res, "_#1601", "Avant le ");
            chk_Rest_Apres.Text = _oLocal.GetText(Asy.Id_Res, "_#1698", "Ne pas afficher les tâches situées :");
            rad_Rest_Apres_Date.Text = _oLocal.GetText(Asy.Id_Res, "_#1602", "Après le ");
            grp_Tache.Text = _oLocal.GetText(Asy.Id_Res, "_#1699", "Lignes des Tâches");
            lbl_Nb_Ligne_par_Tache.Text = _oLocal.GetText(Asy.Id_Res, "_#1700", "Nombre de lignes par tâche") + " :";
            lbl_Zone_Couleur_Tache.Text = _oLocal.GetText(Asy.Id_Res, "_#1701", "Couleur principale par") + " :";
            lbl_Couleur_Degrade.Text = _oLocal.GetText(Asy.Id_Res, "_#1702", "de manière");
            rad_Couleur_Uni.Text = _oLocal.GetText(Asy.Id_Res, "_#1703", "unie");
            rad_Couleur_Degrade.Text = _oLocal.GetText(Asy.Id_Res, "_#1704", "en dégradé");
            lbl_Taille_Texte.Text = _oLocal.GetText(Asy.Id_Res, "_#1705", "Taille du texte") + " :";
            chk_Affiche_Alerte.LabelText = _oLocal.GetText(Asy.Id_Res, "_#1706", "Voir le message d'alerte sur la ligne");
            chk_Affiche_Jauge.LabelText = _oLocal.GetText(Asy.Id_Res, "_#1707", "Voir la jauge d'état d'avancement");
            chk_Affiche_Verrou.LabelText = _oLocal.GetText(Asy.Id_Res, "_#1708", "Voir le verrou");
            chk_Affiche_liens_directs.LabelText = _oLocal.GetText(Asy.Id_Res, "_#1709", "Voir les liens directs uniquement");
            chk_Affiche_Coloration_Lien.LabelText = _oLocal.GetText(Asy.Id_Res, "_#3388", "Couleur conditionnelle des liens");
            lbl_Numero_Ligne_Prinicpale.Text = _oLocal.GetText(Asy.Id_Res, "_#3479", "Dans la fenêtre des alertes, afficher la ligne :");
            // Tâches "A planifier"
            grp_APlanifier.Text = _oLocal.GetText(Asy.Id_Res, "_#3389", "Tâches « A planifier »");
            rdo_A_planifier_1.Text = _oLocal.GetText(Asy.Id_Res, "_#3390", "Par défaut afficher les tâches 'à planifier' et autoriser leur masquage via l'onglet 'Affichage'");
            rdo_A_planifier_2.Text = _oLocal.GetText(Asy.Id_Res, "_#3391", "Par défaut masquer les tâches 'à planifier' et autoriser leur affichage via l'onglet 'Affichage'");
            rdo_A_planifier_3.Text = _oLocal.GetText(Asy.Id_Res, "_#3392", "Toujours masquer les tâches 'à planifier'");
            for (int i = 0; i <= 4; i++)
            {
                _tab_lbl_Layer[i].Text = _oLocal.GetText(Asy.Id_Res, "_#1711", "Données affichées sur la ligne %1", (i + 1).ToString()) + " :";
                _tab_lbl_Couleur_Layer[i].Text = _oLocal.GetText(Asy.Id_Res, "_#1712", "Couleur de la ligne %1 par", (i + 1).ToString()) + " :";
            }

            grp_MarqueursH.Text = _oLocal.GetText(Asy.Id_Res, "_#1250", "Marqueurs horizontaux");
            grp_MarqueursV.Text = _oLocal.GetText(Asy.Id_Res, "_#1251", "Marqueurs verticaux");

            for (int i = 1; i <= 5; i++)
            {
                Ctl_SchemaTache.set_Ligne(i - 1, _oLocal.GetText(Asy.Id_Res, "_#1713", "Tâche ligne %1", i.ToString()));
            }

            // The display-mode name is limited to 50 characters.
            txt_Lib.MaxLength = 50;
            chk_Rest_Ressource.Text = _oLocal.GetText(Asy.Id_Res, "_#1714", "N'afficher que les tâches situées sur :");
            lbl_Resultat.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1715", "A l'écran, vous verrez (*) :");
            lbl_Zoom_Commentaire.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1716", "(*) Approximation pour un écran en résolution 1680 x 1050");
            lbl_Zoom_Commentaire.Text += _oBag.Local.GetText(Asy.Id_Res, "_#1717", "%/Les « jours » indiqués sont des jours de 24 heures, vous pourrez voir un horizon bien plus grand si vous utilisez une échelle de temps condensée masquant les zones d'inactivité (nuits, week-end, etc).");
            lbl_Zoom_Commentaire.Text += _oBag.Local.GetText(Asy.Id_Res, "_#3393", "%/Ces valeurs sont données pour un zoom global de 100%");
            btn_Echelle_Defaut.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1718", "Rétablir les valeurs par défaut");
            lbl_Etiquette_Zoom_G_1.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3277", "Zoom fort");
            lbl_Etiquette_Zoom_D_1.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3278", "Zoom faible");
            lbl_Niveau_Zoom_1.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1719", "Niveau de zoom initial :");
            // Ratio labels carry scale numbers 1 to 4 while scale names carry 1 to 5, so there is
            // one ratio label fewer than there are scale names.
            lbl_Niveau_Zoom_2.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1720", "Rapport de zoom avec l'échelle %1 :", 1.ToString());
            lbl_Niveau_Zoom_3.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1720", "Rapport de zoom avec l'échelle %1 :", 2.ToString());
            lbl_Niveau_Zoom_4.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1720", "Rapport de zoom avec l'échelle %1 :", 3.ToString());
            lbl_Niveau_Zoom_5.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1720", "Rapport de zoom avec l'échelle %1 :", 4.ToString());
            lbl_Nom_Zoom_1.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1721", "Echelle %1", 1.ToString());
            lbl_Nom_Zoom_2.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1721", "Echelle %1", 2.ToString());
            lbl_Nom_Zoom_3.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1721", "Echelle %1", 3.ToString());
            lbl_Nom_Zoom_4.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1721", "Echelle %1", 4.ToString());
            lbl_Nom_Zoom_5.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1721", "Echelle %1", 5.ToString());
            lin_Echelle_Temps.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1722", "Réglage des niveaux de zoom des échelles de temps");
            lbl_Couleur_Inactivite.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1723", "Couleur des zones d'inactivité :");
            rdo_Couleur_Uni_Inactivite.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1724", "hachurée");
            rdo_Couleur_Degrade_Inactivite.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1704", "en dégradé");
            lin_Zone_Couleur_Inactivite.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1725", "Zones d'inactivité");
            txt_Zoom_Global.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#3394", "Zoom d'affichage global");
            // Text holds the form caption assigned at the start of this method.
            txt_Rest_Apres_Periode.LabelText = Text;
            txt_Rest_Avant_Periode.LabelText = Text;
            // Contrôle ressource
            tvw_Ressource.grp_Choix.Text = "";
            tvw_Ressource.opt_Global.Visible = false;
            // Only order-scheduling plannings relabel the two resource options; other planning
            // types keep the control's own labels.
            if (_oPlanning.Type_Planning == eTypePlanning.eOrdonnancement)
            {
                tvw_Ressource.Libelle_Option_Ressource = _oBag.Local.GetText(Asy.Id_Res, "_#1541", "Machines");
                tvw_Ressource.Libelle_Option_Groupe_Ressource = _oBag.Local.GetText(Asy.Id_Res, "_#1726", "Sections");
            }

            chk_Affiche_Layer_Reglage.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#3650", "Affiche les temps de réglage.");

            // Runs last, so the task-detail tab is localised together with the rest of the form.
            Formulaire_Localiser_Onglet_Detail_Tache();
        }

        private void Formulaire_Localiser_Onglet_Detail_Tache()
        {
            ong_Detail_Tache.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1619", "Détail de la tâche");
            chk_Afficher_Detail_Tache.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#3998", "Afficher le visuel de la tâche dans le détail de tâche");
            chk_Couleur_Fond_Ticket.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#3999", "Utiliser une couleur différente pour le fond du ticket");

            // Lignes
            Control[] controls;
            for (int i = 1; i <= 5; i++)
            {
                // Find searches only the direct children of ong_Detail_Tache (second argument
                // false), so a group box that is missing or nested deeper keeps its designer text.
                controls = ong_Detail_Tache.Controls.Find("grp_Ligne_" + i.ToString(), false);
                if (controls.Length > 0)
                {
                    controls[0].Text = _oBag.Local.GetText(Asy.Id_Res, "_#4000", "Ligne %1 :", i.ToString());
                }
            }

            rdo_Ligne_Identique_1.Text = _oBag.Local.GetText(Asy.Id_Res, "_#4001", "Visuel identique au mode d'affichage");
            rdo_Ligne_Identique_2.Text = rdo_Ligne_Identique_1.Text;
            rdo_Ligne_Identique_3.Text = rdo_Ligne_Identique_1.Text;
            rdo_Ligne_Identique_4.Text = rdo_Ligne_Identique_1.Text;
            rdo_Ligne_Identique_5.Text = rdo_Ligne_Identique_1.Text;
            rdo_Ligne_Differente_1.Text = _oBag.Local.GetText(Asy.Id_Res, "_#4002", "Afficher les informations suivantes :");
            rdo_Ligne_Differente_2.Text = rdo_Ligne_Differente_1.Text;
            rdo_Ligne_Differente_3.Text = rdo_Ligne_Differente_1.Text;
            rdo_Ligne_Differente_4.Text = rdo_Ligne_Differente_1.Text;
            rdo_Ligne_Differente_5.Text = rdo_Ligne_Differente_1.Text;

            // Controle de navigation
            lbl_Navigation_Texte.Text = _oBag.Local.GetText(Asy.Id_Res, "_#4096", "Dans le contrôle de navigation, dans le détail de chaque tâche, on affiche par défaut la même information que dans la première ligne du mode d'affichage.");
            chk_Navigation_Texte.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#4097", "Afficher à la place une autre information");
            lbl_Navigation_Couleur.Text = _oBag.Local.GetText(Asy.Id_Res, "_#4098", "Dans le contrôle de navigation, dans le détail de chaque tâche, on affiche par défaut la couleur de la tâche du mode d'affichage.");
            chk_Navigation_Couleur.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#4099", "Afficher à la place une autre couleur");
            grp_Navigation.Text = _oBag.Local.GetText(Asy.Id_Res, "_#4115", "Navigation dans la gamme");
        }

        /// <summary>
        /// Prepares the form for one display mode and always returns true. Labels and list sources
        /// are set up before the mode-specific load, the layout routines then run on the loaded
        /// values, and the loaded flags are raised last.
        /// </summary>
        public override bool Formulaire_Configurer_Identifiant(eModeSaisie p_Mode, int p_IdAffichage)
        {
            base.Formulaire_Configurer_Identifiant(p_Mode, p_IdAffichage);
            // Localiser les libellés
            Formulaire_Localiser();
            // Agencement des contrôle
            Formulaire_Agencer();
            // A new claAppModeAffichage is created on every call, after the general layout step.
            _AppModeAffichage = new DirectPlanning.AppLayer.claAppModeAffichage(_oBag, _oPlanning);
            // Ajout starts from a copy of display mode 1 with a blank name and a creation caption.
            // Duplication copies the given id. Every other mode loads the given id as it is.
            switch (p_Mode)
            {
                case eModeSaisie.Ajout:
                    Formulaire_Saisie_Dupliquer(1);
                    txt_Lib.BoxText = string.Empty;
                    // Remise à zéro du nom de saisie
                    Text = _oBag.Local.GetText(Asy.Id_Res, "_#0160", "Création : %1", _oBag.Local.GetText(Asy.Id_Res, "_#1727", "Mode d'affichage"));
                    break;

                case eModeSaisie.Duplication:
                    Formulaire_Saisie_Dupliquer(p_IdAffichage);
                    break;

                default:
                    Formulaire_Saisie_Charger(p_IdAffichage);
                    break;
            }

            // Sort combos, then task, line, marker, alert and restriction layout run in this
            // order, all after the record is loaded.
            Combos_Tri_Agencer();
            // Place les contrôles des tâches sur le schéma
            Tache_Agencer();
            // Place les contrôles des marqueurs
            Lignes_Agencer();
            // Visibilité des contrôles des marqueurs
            Marqueurs_Agencer();
            // Visibilité des contrôles des alertes
            Formulaire_Agencer_Alerte();
            // Visibilité des contrôles des restrictions
            Formulaire_Agencer_Restriction();
            // These flags are set only after every loading and layout step above has run.
            _FormulaireCharge = true;
            _MarqueursActivables = true;
            // Positionne le curseur
            if (txt_Lib.CanFocus)
            {
                ActiveControl = txt_Lib;
            }

            return true;
        }

        /// <summary>
        /// Place les contrôles et remplit les divers champs
        /// </summary>
        protected override void Formulaire_Agencer()
        {
            // Right-aligns the buttons in pan_Bas: Annuler sits 12 pixels from the edge, then OK
            // and Suivant each sit 7 pixels left of the one before. With a width of 600 and
            // 80-pixel buttons, the lefts are 508, 421 and 334.
            btn_Annuler.Left = pan_Bas.Width - btn_Annuler.Width - 12;
            btn_OK.Left = btn_Annuler.Left - btn_OK.Width - 7;
            btn_Suivant.Left = btn_OK.Left - btn_Suivant.Width - 7;
            //   Pour les groupements / tri / projection / affichage   \\
            Formulaire_Charger_Valeurs_Fixes();
            // Fixed values, combo data and the field list are loaded before the controls are
            // enabled or disabled, and the task-detail tab is filled before its layout runs.
            Combos_Charger_Donnees();
            Lignes_Charger_Liste_Champs();
            Formulaire_Agencer_Controles();
            Formulaire_Charger_Controles_Onglets_Detail_Tache();
            Formulaire_Agencer_Onglet_Detail_Tache();
            // Suivant is placed with the other buttons but is then hidden.
            btn_Suivant.Visible = false;
        }

        private void Formulaire_Agencer_Controles()
        {
            // Consultation disables input, while Ajout, Duplication and Modification enable it;
            // any other value of _ModeSaisie leaves the controls as they are.
            switch (_ModeSaisie)
            {
                case eModeSaisie.Consultation:
                    {
                        // Saisie Désactivée
                        Formulaire_Agencer_Controles(false);
                        break;
                    }

                case eModeSaisie.Ajout:
                case eModeSaisie.Duplication:
                    {
                        // Saisie Activée
                        Formulaire_Agencer_Controles(true);
                        break;
                    }

                case eModeSaisie.Modification:
                    {
                        // Saisie Activée
                        Formulaire_Agencer_Controles(true);
                        break;
                    }
            }
        }

        /// <summary>
        /// Rend actif les controles du formulaire
        /// </summary>
        /// <param name = "p_blnActif">Etat du mode d'affichage</param>
        private void Formulaire_Agencer_Controles(bool p_blnActif)
        {
            // Applies one state to combos, check boxes, radios and text boxes, then to both task
            // panels; a disabled panel also makes every control inside it unusable.
            Formulaire_Agencer_Controles_Combobox(p_blnActif);
            Formulaire_Agencer_Controles_Checkbox(p_blnActif);
            Formulaire_Agencer_Controles_RadioBouton(p_blnActif);
            Formulaire_Agencer_Controles_Text(p_blnActif);
            pan_Tache_Haut.Enabled = p_blnActif;
            pan_Tache_Bas.Enabled = p_blnActif;
        }
        #endregion
    }
}
