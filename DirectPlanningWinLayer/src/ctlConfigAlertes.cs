/*
 * Alert configuration page: it copies the alert switches, hour offsets, colours and enabled error
 * and notification checks from the planning's SysRegistre into the controls, and writes them back
 * on save. The intended order is construction, Controle_Initialiser, then Controle_Charger and
 * Controle_Sauvegarder with the same planning. Controle_Agencer_Alertes keeps the enabled state of
 * the late-alert controls in line with the two alert checkboxes and reruns whenever either box
 * changes. Colour boxes open a picker through Action_Ouvrir_ColorPicker. Changed switches, offsets
 * or colours raise refresh flags on Formulaire_Conteneur so the container can redraw the plan.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DirectPlanning.AppLayer;
using CalreVo.Kernel;
using CalreVo.Controls;

namespace DirectPlanning.WinLayer
{
    //============================================================================
    // Contrôle de configuration des alertes
    //============================================================================
    public partial class ctlConfigAlertes : ctlConfigBase
    {
        //----------------------------------------
        // Initialisation de l'interface
        //----------------------------------------
        public ctlConfigAlertes(claBag p_oBag)
            : base(p_oBag)
        {
            // InitializeComponent creates every child control and wires the CheckedChanged and
            // RightButtonClick handlers; all other methods here use those controls, so it has to
            // run before any of them.
            InitializeComponent();
        }

        //---------------------------------------------------------------------
        // Initialisation des descriptifs et libellés
        //---------------------------------------------------------------------
        public override void Controle_Initialiser()
        {
            // Initialisation parente ------------------------------
            base.Controle_Initialiser();

            // Initialisation ------------------------------
            _strCode_Localisation = "_#1175";
            // The same resource key serves both as the localisation code and as the title text.
            _strTitre = Bag.Local.GetText(Asy.Id_Res, "_#1175", "Configuration des alertes");

            // Agencement -------------------------------
            Controle_Agencer_Alertes();
        }

        /// <summary>
        /// Replaces the designer placeholder texts with localised ones. Some keys are shared:
        /// _#1179 fills both first-part labels and _#1175 labels all four offset boxes.
        /// lin_Alerte_Erreur.Text and txt_Couleur_Erreur.LabelText are each assigned twice, so the
        /// later texts (_#3429 and _#3436) are the ones displayed.
        /// </summary>
        protected override void Controle_Localiser()
        {
            base.Controle_Localiser();
            // Les alertes
            lin_Alerte_Description.Text = Bag.Local.GetText(Asy.Id_Res, "_#3427", "Notifications liées au process");
            chk_Alerte_trop_tard.Text = Bag.Local.GetText(Asy.Id_Res, "_#0003", "La tâche est en retard");
            chk_Alerte_risque_trop_tard.Text = Bag.Local.GetText(Asy.Id_Res, "_#0002", "La tâche risque d'être en retard");
            lbl_trop_tard_1.Text = Bag.Local.GetText(Asy.Id_Res, "_#1179", "La tâche se termine");
            lbl_trop_tard_2.Text = Bag.Local.GetText(Asy.Id_Res, "_#1180", "heure(s) après sa date de fin au plus tard");
            lbl_risque_trop_tard_1.Text = Bag.Local.GetText(Asy.Id_Res, "_#1179", "La tâche se termine");
            lbl_risque_trop_tard_2.Text = Bag.Local.GetText(Asy.Id_Res, "_#1181", "heure(s) avant sa date de fin au plus tard");
            lin_Alerte_Erreur.Text = Bag.Local.GetText(Asy.Id_Res, "_#1182", "Autres messages d'alerte et couleurs associées");
            txt_Couleur_Erreur.LabelText = Bag.Local.GetText(Asy.Id_Res, "_#1183", "Cycles détectés ou déplacements impossibles");
            txt_Couleur_manuelle.LabelText = Bag.Local.GetText(Asy.Id_Res, "_#1184", "Alerte manuelle sur les tâches");
            txt_Delta_trop_tard.LabelText = Bag.Local.GetText(Asy.Id_Res, "_#1175", "Configuration des alertes");
            txt_Delta_risque_trop_tard.LabelText = Bag.Local.GetText(Asy.Id_Res, "_#1175", "Configuration des alertes");
            tps_Delta_Trop_Tard.LabelText = Bag.Local.GetText(Asy.Id_Res, "_#1175", "Configuration des alertes");
            tps_Delta_Risque_Trop_Tard.LabelText = Bag.Local.GetText(Asy.Id_Res, "_#1175", "Configuration des alertes");
            // Les alertes de cycle -----------
            txt_Couleur_utilisateur.LabelText = Bag.Local.GetText(Asy.Id_Res, "_#3428", "Alerte utilisateur");
            lin_Alerte_Erreur.Text = Bag.Local.GetText(Asy.Id_Res, "_#3429", "Erreurs d'incohérence de positionnement");
            lin_Alerte_Notification.Text = Bag.Local.GetText(Asy.Id_Res, "_#3430", "Notifications d'incohérence de positionnement probable");
            chk_Erreur_Position_Trop_Tot.Text = Bag.Local.GetText(Asy.Id_Res, "_#3431", "La tâche est positionnée avant sa date de début au plus tôt.");
            chk_Erreur_Position_Date_Debut.Text = Bag.Local.GetText(Asy.Id_Res, "_#3432", "La tâche n'est pas positionnée à sa date de début déclarée.");
            chk_Erreur_Position_Date_Fin.Text = Bag.Local.GetText(Asy.Id_Res, "_#3433", "La tâche est terminée mais ne se termine pas à sa date de fin déclarée.");
            chk_Erreur_Position_Tache_Amont.Text = Bag.Local.GetText(Asy.Id_Res, "_#3434", "Incohérence de positionnement avérée avec la tâche en amont.");
            chk_Erreur_Position_Cycle.Text = Bag.Local.GetText(Asy.Id_Res, "_#3435", "La tâche est impliquée dans un cycle de contraintes non résolues.");
            txt_Couleur_Erreur.LabelText = Bag.Local.GetText(Asy.Id_Res, "_#3436", "Couleur des erreurs d'incohérence :");
            chk_Notification_Position_Trop_Tot.Text = Bag.Local.GetText(Asy.Id_Res, "_#3437", "La tâche est commencée et est positionnée avant sa date de début au plus tôt.");
            chk_Notification_Position_Tache_Amont.Text = Bag.Local.GetText(Asy.Id_Res, "_#3438", "Incohérence de positionnement probable avec la tâche en amont.");
            chk_Notification_Position_Verrou_Chevauchement.Text = Bag.Local.GetText(Asy.Id_Res, "_#3439", "Verrou supprimé suite à un chevauchement avec une tâche commencée.");
            chk_Notification_Position_Verrou_Tache_Commencee.Text = Bag.Local.GetText(Asy.Id_Res, "_#3440", "Verrou supprimé car une tâche en amont dans la même gamme a été commencée.");
            chk_Notification_Position_Deplanifier.Text = Bag.Local.GetText(Asy.Id_Res, "_#3868", "La tâche est déplanifiée car déplacée sur une tâche non déplaçable (commencée ou verrouillée)");
            txt_Couleur_Notifications.LabelText = Bag.Local.GetText(Asy.Id_Res, "_#3441", "Couleur des notifications d'incohérence :");
        }

        //---------------------------------------------------------------------
        // Chargement d'un objet métier
        //---------------------------------------------------------------------
        public override bool Controle_Charger(ClaAppPlanning _oPlanning)
        {
            // The base result is not used; this override returns true once the values are copied.
            base.Controle_Charger(_oPlanning);

            // Variables
            short v_iValeur_trop_tot;
            short v_iValeur_trop_tard;
            short v_iValeur_risque_trop_tard;

            // Mise à jour du contrôle en fonction des valeurs courantes
            claSysRegistre oValeurs;
            // Every value comes from the planning's SysRegistre, the same object
            // Controle_Sauvegarder writes back to.
            oValeurs = _oPlanning.SysRegistre;
            // Setting Checked raises CheckedChanged when the value actually changes, which reruns
            // Controle_Agencer_Alertes, so the enabled state follows the loaded values without an
            // explicit call here.
            chk_Alerte_trop_tard.Checked = oValeurs.Alerte_Trop_Tard;
            chk_Alerte_risque_trop_tard.Checked = oValeurs.Alerte_Risque_Trop_Tard;

            v_iValeur_trop_tot = oValeurs.Delta_Alerte_Trop_Tot;
            v_iValeur_trop_tard = oValeurs.Delta_Alerte_Trop_Tard;
            v_iValeur_risque_trop_tard = oValeurs.Delta_Alerte_Risque_Trop_Tard;

            // Affectation des valeurs recu par le serveur
            this.tps_Delta_Trop_Tard.Valeur = v_iValeur_trop_tard;
            // The stored offsets are shorts; on save, Valeur is converted back with
            // Convert.ToInt16.
            this.tps_Delta_Risque_Trop_Tard.Valeur = v_iValeur_risque_trop_tard;

            // Colours are stored as 32-bit ARGB integers; Color.FromArgb here and ToArgb on save
            // round-trip them, e.g. opaque red is 0xFFFF0000, stored as -65536.
            txt_Couleur_trop_tard.BoxRoBackColor = Color.FromArgb(oValeurs.Couleur_Alerte_Trop_Tard);
            txt_Couleur_risque_trop_tard.BoxRoBackColor = Color.FromArgb(oValeurs.Couleur_Alerte_Risque_Trop_Tard);
            txt_Couleur_Erreur.BoxRoBackColor = Color.FromArgb(oValeurs.Couleur_Alerte_Erreurs);
            txt_Couleur_manuelle.BoxRoBackColor = Color.FromArgb(oValeurs.Couleur_Alerte_Manuelle);
            txt_Couleur_Notifications.BoxRoBackColor = Color.FromArgb(oValeurs.Couleur_Alerte_Notifications);
            txt_Couleur_utilisateur.BoxRoBackColor = Color.FromArgb(oValeurs.Couleur_Alerte_Utilisateur);

            // Les ALertes ----------
            chk_Erreur_Position_Trop_Tot.Checked = oValeurs.Active_Alerte_Erreur_Trop_Tot;
            chk_Erreur_Position_Date_Debut.Checked = oValeurs.Active_Alerte_Erreur_Date_Debut;
            chk_Erreur_Position_Date_Fin.Checked = oValeurs.Active_Alerte_Erreur_Date_Fin;
            chk_Erreur_Position_Tache_Amont.Checked = oValeurs.Active_Alerte_Erreur_Tache_Amont;
            chk_Erreur_Position_Cycle.Checked = oValeurs.Active_Alerte_Erreur_Cycle;

            // Each checkbox mirrors exactly one Active_Alerte_* flag, and Controle_Sauvegarder
            // writes them back with the same pairing.
            chk_Notification_Position_Trop_Tot.Checked = oValeurs.Active_Alerte_Notification_Trop_tot;
            chk_Notification_Position_Tache_Amont.Checked = oValeurs.Active_Alerte_Notification_Tache_Amont;
            chk_Notification_Position_Verrou_Chevauchement.Checked = oValeurs.Active_Alerte_Notification_Verou_Chevauchement;
            chk_Notification_Position_Verrou_Tache_Commencee.Checked = oValeurs.Active_Alerte_Notification_Verrou_Tache_Commencee;
            chk_Notification_Position_Deplanifier.Checked = oValeurs.Active_Alerte_Notification_Tache_Deplanifiee;

            // Service plannings keep only the manual-alert colour: both late-alert rows, the user
            // colour and the error and notification panels are hidden, and the two colour panels
            // shrink so the top-docked layout closes the gaps.
            if (_oPlanning.Type_Planning == eTypePlanning.Service)
            {
                // Panel_couleurs1 is reduced to the header line's height, 82 to 25 pixels with the
                // designer sizes, leaving only lin_Alerte_Description showing.
                Panel_couleurs1.Height = lin_Alerte_Description.Height;
                txt_Couleur_utilisateur.Visible = false;
                txt_Couleur_trop_tard.Visible = false;
                txt_Delta_trop_tard.Visible = false;
                chk_Alerte_trop_tard.Visible = false;
                lbl_trop_tard_1.Visible = false;
                tps_Delta_Trop_Tard.Visible = false;
                txt_Delta_risque_trop_tard.Visible = false;
                lbl_trop_tard_2.Visible = false;
                chk_Alerte_risque_trop_tard.Visible = false;
                txt_Couleur_risque_trop_tard.Visible = false;
                lbl_risque_trop_tard_1.Visible = false;
                tps_Delta_Risque_Trop_Tard.Visible = false;
                lbl_risque_trop_tard_2.Visible = false;

                // With the rows above it hidden, the manual colour box moves to the top of
                // Panel_couleurs2 and the panel loses one row, 107 - 20 = 87 pixels with the
                // designer sizes.
                txt_Couleur_manuelle.Top = 0;
                Panel_couleurs2.Height = Panel_couleurs2.Height - txt_Couleur_utilisateur.Height;
                // Hidden panels still hold the values loaded above, and Controle_Sauvegarder
                // writes those checkboxes back whether or not they are visible.
                pnl_Erreur_Inco.Visible = false;
                pnl_Notification_Inco.Visible = false;
            }

            return true;
        }

        //---------------------------------------------------------------------
        // Sauvegarde d'un objet métier
        //---------------------------------------------------------------------
        public override bool Controle_Sauvegarder(ClaAppPlanning _oPlanning)
        {
            // The base save runs before validation, so it executes even when this method then
            // rejects the input.
            base.Controle_Sauvegarder(_oPlanning);

            // Variables -----------------
            short v_iValeur_trop_tot = 0;
            short v_iValeur_trop_tard = 0;
            short v_iValeur_risque_trop_tard = 0;

            // Controle -----------------
            if ((chk_Alerte_risque_trop_tard.Checked) && (System.Convert.ToInt16(tps_Delta_Risque_Trop_Tard.Valeur) == 0))
            {
                // The risk-of-lateness alert needs a positive offset. With its box checked and
                // Valeur converting to 0, the user is warned and false is returned before
                // SysRegistre is touched, so nothing from this page is saved. The late alert has
                // no such check.
                MessageBox.Show(Formulaire_Conteneur, Bag.Local.GetText(Asy.Id_Res, "_#1185", "La durée associée à l'alerte 'La tâche risque d'être en retard' doit être supérieure à 0."), "DirectPlanning 4", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            // Sauvegarde -----------------
            claSysRegistre oValeurs;
            oValeurs = _oPlanning.SysRegistre;
            // Each alert switch is written only when it differs from the stored value, and a
            // change sets Force_Actualisation so the container refreshes the plan.
            if (oValeurs.Alerte_Trop_Tard != this.chk_Alerte_trop_tard.Checked)
            {
                Formulaire_Conteneur.Force_Actualisation = true;
                oValeurs.Alerte_Trop_Tard = chk_Alerte_trop_tard.Checked;
            }
            if (oValeurs.Alerte_Risque_Trop_Tard != this.chk_Alerte_risque_trop_tard.Checked)
            {
                Formulaire_Conteneur.Force_Actualisation = true;
                oValeurs.Alerte_Risque_Trop_Tard = chk_Alerte_risque_trop_tard.Checked;
            }

            // The too-early offset has no control on this page; 0 is written, and the block below
            // raises the refresh flags only if the registry held another value.
            v_iValeur_trop_tot = System.Convert.ToInt16(0);
            // Convert.ToInt16 throws OverflowException for numeric values outside -32768..32767.
            v_iValeur_trop_tard = System.Convert.ToInt16(tps_Delta_Trop_Tard.Valeur);
            v_iValeur_risque_trop_tard = System.Convert.ToInt16(tps_Delta_Risque_Trop_Tard.Valeur);

            if (oValeurs.Delta_Alerte_Trop_Tot != v_iValeur_trop_tot)
            {
                Formulaire_Conteneur.Force_Actualisation = true;
                Formulaire_Conteneur.Force_Actualisation_Alerte = true;
                oValeurs.Delta_Alerte_Trop_Tot = v_iValeur_trop_tot;
            }

            // Offset changes set both Force_Actualisation and Force_Actualisation_Alerte, whereas
            // the switches above set only the first flag.
            if (oValeurs.Delta_Alerte_Trop_Tard != v_iValeur_trop_tard)
            {
                Formulaire_Conteneur.Force_Actualisation = true;
                Formulaire_Conteneur.Force_Actualisation_Alerte = true;
                oValeurs.Delta_Alerte_Trop_Tard = v_iValeur_trop_tard;
            }

            if (oValeurs.Delta_Alerte_Risque_Trop_Tard != v_iValeur_risque_trop_tard)
            {
                Formulaire_Conteneur.Force_Actualisation = true;
                Formulaire_Conteneur.Force_Actualisation_Alerte = true;
                oValeurs.Delta_Alerte_Risque_Trop_Tard = v_iValeur_risque_trop_tard;
            }

            // Colours are written every time without raising flags here; a changed colour was
            // already flagged when it was picked in Action_Ouvrir_ColorPicker.
            oValeurs.Couleur_Alerte_Trop_Tard = txt_Couleur_trop_tard.BoxRoBackColor.ToArgb();
            oValeurs.Couleur_Alerte_Risque_Trop_Tard = txt_Couleur_risque_trop_tard.BoxRoBackColor.ToArgb();
            oValeurs.Couleur_Alerte_Erreurs = txt_Couleur_Erreur.BoxRoBackColor.ToArgb();
            oValeurs.Couleur_Alerte_Manuelle = txt_Couleur_manuelle.BoxRoBackColor.ToArgb();
            oValeurs.Couleur_Alerte_Notifications = txt_Couleur_Notifications.BoxRoBackColor.ToArgb();
            oValeurs.Couleur_Alerte_Utilisateur = txt_Couleur_utilisateur.BoxRoBackColor.ToArgb();

            // Les alertes
            oValeurs.Active_Alerte_Erreur_Trop_Tot = chk_Erreur_Position_Trop_Tot.Checked;
            // The error and notification checks are copied back unconditionally and raise no
            // refresh flag.
            oValeurs.Active_Alerte_Erreur_Date_Debut = chk_Erreur_Position_Date_Debut.Checked;
            oValeurs.Active_Alerte_Erreur_Date_Fin = chk_Erreur_Position_Date_Fin.Checked;
            oValeurs.Active_Alerte_Erreur_Tache_Amont = chk_Erreur_Position_Tache_Amont.Checked;
            oValeurs.Active_Alerte_Erreur_Cycle = chk_Erreur_Position_Cycle.Checked;

            oValeurs.Active_Alerte_Notification_Trop_tot = chk_Notification_Position_Trop_Tot.Checked;
            oValeurs.Active_Alerte_Notification_Tache_Amont = chk_Notification_Position_Tache_Amont.Checked;
            oValeurs.Active_Alerte_Notification_Verou_Chevauchement = chk_Notification_Position_Verrou_Chevauchement.Checked;
            oValeurs.Active_Alerte_Notification_Verrou_Tache_Commencee = chk_Notification_Position_Verrou_Tache_Commencee.Checked;
            oValeurs.Active_Alerte_Notification_Tache_Deplanifiee = chk_Notification_Position_Deplanifier.Checked;

            return true;
        }

        //---------------------------------------------------------------------
        // Agencement des alertes
        //---------------------------------------------------------------------
        private void Controle_Agencer_Alertes()
        {
            // The late-alert offset and colour are enabled only when its box is checked. The
            // risk-of-lateness box depends on it, so that box is usable only under a checked late
            // alert, and its own offset and colour only when both boxes are checked.
            if (chk_Alerte_trop_tard.Checked == true)
            {
                tps_Delta_Trop_Tard.Enabled = true;
                txt_Couleur_trop_tard.Enabled = true;
                chk_Alerte_risque_trop_tard.Enabled = true;
                if (chk_Alerte_risque_trop_tard.Checked == true)
                {
                    tps_Delta_Risque_Trop_Tard.Enabled = true;
                    txt_Couleur_risque_trop_tard.Enabled = true;
                }
                else
                {
                    tps_Delta_Risque_Trop_Tard.Enabled = false;
                    txt_Couleur_risque_trop_tard.Enabled = false;
                }
            }
            else
            {
                // Unchecking the late alert also unchecks the risk alert. If that box was checked,
                // this raises CheckedChanged and reruns this method; the nested pass takes this
                // same branch, finds nothing left to change and returns, so the recursion stops
                // after one level.
                chk_Alerte_risque_trop_tard.Enabled = false;
                chk_Alerte_risque_trop_tard.Checked = false;
                tps_Delta_Trop_Tard.Enabled = false;
                txt_Couleur_trop_tard.Enabled = false;
                tps_Delta_Risque_Trop_Tard.Enabled = false;
                txt_Couleur_risque_trop_tard.Enabled = false;
            }


        }

        //---------------------------------------------------------------------
        // Ouvrir la boite de dialogue de sélection des couleurs
        //---------------------------------------------------------------------
        private void Action_Ouvrir_ColorPicker(VSTextBox p_TextBox)
        {
            // A new palette and picker are built on each call, and the dialog opens on the box's
            // current colour.
            var v_oPalette = new claPaletteDP();
            var v_oFrm = new frmColorPicker();

            // Configuration de la boite de dialogue
            v_oFrm.StartPosition = FormStartPosition.CenterScreen;
            v_oFrm.ShowInTaskbar = false;
            v_oFrm.Formulaire_Configurer(v_oPalette, p_TextBox.BoxRoBackColor);
            // The dialog is modal to this control. Only OK changes anything, so cancelling or
            // closing leaves both the colour and the refresh flag untouched.
            switch (v_oFrm.ShowDialog(this))
            {
                case DialogResult.OK:
                    // Force l'actualisation du plan si une des couleurs a été modifiée !
                    if (p_TextBox.BoxRoBackColor != v_oFrm.CouleurChoisie)
                    {
                        // A different colour asks the container to refresh the plan; choosing the
                        // same colour again sets no flag.
                        Formulaire_Conteneur.Force_Actualisation = true;
                    }
                    // On affecte la couleur choisie
                    p_TextBox.BoxRoBackColor = v_oFrm.CouleurChoisie;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Wired in InitializeComponent to both chk_Alerte_trop_tard and
        /// chk_Alerte_risque_trop_tard, so a change in either box re-lays the dependent controls.
        /// </summary>
        private void chk_Alerte_xxx_CheckedChanged(object sender, EventArgs e)
        {
            Controle_Agencer_Alertes();
        }

        private void txt_Couleur_trop_tot_RightButtonClick(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Each RightButtonClick handler is wired in InitializeComponent to one colour box and
        /// passes that box to the picker. txt_Couleur_Erreur is served by the cycle handler and
        /// txt_Couleur_Notifications by the system handler.
        /// </summary>
        private void txt_Couleur_trop_tard_RightButtonClick(object sender, System.EventArgs e)
        {
            Action_Ouvrir_ColorPicker(txt_Couleur_trop_tard);
        }

        private void txt_Couleur_risque_trop_tard_RightButtonClick(object sender, System.EventArgs e)
        {
            Action_Ouvrir_ColorPicker(txt_Couleur_risque_trop_tard);
        }

        private void txt_Couleur_cycle_RightButtonClick(object sender, System.EventArgs e)
        {
            Action_Ouvrir_ColorPicker(txt_Couleur_Erreur);
        }

        private void txt_Couleur_manuelle_RightButtonClick(object sender, System.EventArgs e)
        {
            Action_Ouvrir_ColorPicker(txt_Couleur_manuelle);
        }

        private void txt_Couleur_system_RightButtonClick(object sender, System.EventArgs e)
        {
            Action_Ouvrir_ColorPicker(txt_Couleur_Notifications);
        }

        private void txt_Couleur_utilisateur_RightButtonClick(object sender, EventArgs e)
        {
            Action_Ouvrir_ColorPicker(txt_Couleur_utilisateur);
        }
    }
}
