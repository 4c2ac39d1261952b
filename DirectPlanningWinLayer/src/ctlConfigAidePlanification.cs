/*
 * A settings page for the planning aid. On load it copies four stored values from the planning's
 * SysRegistre into the controls: the late and early alignment options, the start of the working
 * day and how tasks behave around locked tasks. On save it reads the controls back and writes them
 * to the same registry. Both alignment options use the same codes: 0 means the user-defined dates,
 * 1 the week and 2 the day. Controle_Charger must run before the dates button is used, because the
 * dates dialog uses the planning that Controle_Charger stores.
 */
using System;
using System.Windows.Forms;
using DirectPlanning.AppLayer;

namespace DirectPlanning.WinLayer
{
    public partial class ctlConfigAidePlanification : ctlConfigBase
    {
        /// <summary>
        /// Set to true while Controle_Charger pushes stored values into the alignment radios and
        /// the time box, and set back to false once they are filled.
        /// </summary>
        private bool _blnModificationEnCours;
        private int _intOptionCalageDroite;
        private int _intOptionCalageGauche;
        /// <summary>
        /// Start of the working day as minutes after midnight, so 450 means 07:30.
        /// </summary>
        private int _intHeureDebutJournee;
        /// <summary>
        /// Planning received by Controle_Charger and kept for the dates dialog.
        /// </summary>
        private ClaAppPlanning _oPlanning;


        public ctlConfigAidePlanification(claBag p_oBag) : base(p_oBag)
        {
            InitializeComponent();
            _blnModificationEnCours = false;
        }


        public override void Controle_Initialiser()
        {
            base.Controle_Initialiser();
            _strCode_Localisation = "_#0000";
            _strTitre = Bag.Local.GetText(Asy.Id_Res, "_#2622", "Aide à la planification");
        }

        protected override void Controle_Localiser()
        {
            base.Controle_Localiser();
            lin_Calage_Droite.Text = Bag.Local.GetText(Asy.Id_Res, "_#3255", "Calage au plus tard");
            lin_Calage_Gauche.Text = Bag.Local.GetText(Asy.Id_Res, "_#3256", "Calage au plus tôt");
            lin_Elements.Text = Bag.Local.GetText(Asy.Id_Res, "_#3257", "Eléments de configuration utiles à l'aide à la planification");
            grp_Calage_Gauche.Text = Bag.Local.GetText(Asy.Id_Res, "_#3258", "Dans le cadre du « calage au plus tôt », une tâche peut être automatiquement déplacée à gauche jusqu'à la date suivante :");
            grp_Calage_Droite.Text = Bag.Local.GetText(Asy.Id_Res, "_#3259", "Dans le cadre du « calage au plus tard », une tâche peut être automatiquement déplacée à droite jusqu'à la date suivante :");
            dte_Heure_Debut_Jour.LabelText = Bag.Local.GetText(Asy.Id_Res, "_#3260", "Heure de début de journée : ");
            rdo_CG_Jour.Text = Bag.Local.GetText(Asy.Id_Res, "_#3261", "Le début de journée courante de chaque tâche. Une tâche ne change donc pas de journée avec cette configuration du calage.");
            rdo_CG_Semaine.Text = Bag.Local.GetText(Asy.Id_Res, "_#3262", "Le début de semaine courante de chaque tâche. Une tâche ne change donc pas de semaine avec cette configuration du calage.");
            rdo_CG_Standard.Text = Bag.Local.GetText(Asy.Id_Res, "_#3263", "La date début d'aide à la planification définie par l’utilisateur.");
            rdo_CD_Jour.Text = Bag.Local.GetText(Asy.Id_Res, "_#3264", "La fin de journée courante de chaque tâche. Une tâche ne change donc pas de journée avec cette configuration du calage.");
            rdo_CD_Semaine.Text = Bag.Local.GetText(Asy.Id_Res, "_#3265", "La fin de semaine courante de chaque tâche. Une tâche ne change donc pas de semaine avec cette configuration du calage.");
            rdo_CD_Standard.Text = Bag.Local.GetText(Asy.Id_Res, "_#3266", "La date de fin d'aide à la planification définie par l’utilisateur.");
            btn_Dates_Aide_Planification.Text = Bag.Local.GetText(Asy.Id_Res, "_#3528", "Définir les dates limites de l'aide à la planification");
            this.lin_Verrouillage.Text = Bag.Local.GetText(Asy.Id_Res, "_#4029", "Méthode de déplacement des tâches sur les tâches verrouillées");
            this.rdo_Deplanification.Text = Bag.Local.GetText(Asy.Id_Res, "_#1009", "Déplanifier les tâches lors d'un chevauchement de tâches verrouillées.");
            this.rdo_SauteMouton.Text = Bag.Local.GetText(Asy.Id_Res, "_#3983", "Déplacer les tâches après les tâches verrouillées.");

        }


        public override bool Controle_Charger(ClaAppPlanning p_oPlanning)
        {

            base.Controle_Charger(p_oPlanning);

            _oPlanning = p_oPlanning;
            _blnModificationEnCours = true;
            // Both alignment options use the codes 0, 1 and 2 that the two switches below map to
            // radio buttons.
            _intOptionCalageDroite = p_oPlanning.SysRegistre.Option_Calage_Droite;
            _intOptionCalageGauche = p_oPlanning.SysRegistre.Option_Calage_Gauche;
            _intHeureDebutJournee = p_oPlanning.SysRegistre.Heure_Debut_Journee;


            // A stored code outside 0 to 2 matches no case, so no radio is checked here and the
            // group keeps its previous state.
            switch (_intOptionCalageDroite)
            {
                case 0:
                    rdo_CD_Standard.Checked = true;
                    break;
                case 1:
                    rdo_CD_Semaine.Checked = true;
                    break;
                case 2:
                    rdo_CD_Jour.Checked = true;
                    break;

            }

            switch (_intOptionCalageGauche)
            {
                case 0:
                    rdo_CG_Standard.Checked = true;
                    break;
                case 1:
                    rdo_CG_Semaine.Checked = true;
                    break;
                case 2:
                    rdo_CG_Jour.Checked = true;
                    break;

            }

            // Only the time of day matters here: the minutes are added to the control's minimum
            // date, so 450 shows as 07:30 on that date.
            dte_Heure_Debut_Jour.BoxDate = dte_Heure_Debut_Jour.MinDate.AddMinutes(_intHeureDebutJournee);

            _blnModificationEnCours = false;

            // A true flag selects moving tasks after locked tasks and a false flag selects
            // unplanning them. Both radios are set explicitly, so exactly one ends up checked.
            if (p_oPlanning.SysRegistre.Planification_Gestion_Sans_Deplanification)
            {
                rdo_Deplanification.Checked = false;
                rdo_SauteMouton.Checked = true;
            }
            else
            {
                rdo_Deplanification.Checked = true;
                rdo_SauteMouton.Checked = false;
            }
            return true;

        }


        /// <summary>
        /// The parameter shares its name with the field and hides it, so every write below goes to
        /// the planning passed in, not to the one kept by Controle_Charger.
        /// </summary>
        public override bool Controle_Sauvegarder(ClaAppPlanning _oPlanning)
        {

            base.Controle_Sauvegarder(_oPlanning);

            // Week is the fallback: if neither Standard nor Day is checked, the code saved is 1.
            // The early group below follows the same rule.
            if (rdo_CD_Standard.Checked) _intOptionCalageDroite = 0;
            else if (rdo_CD_Jour.Checked) _intOptionCalageDroite = 2;
            else _intOptionCalageDroite = 1;

            if (rdo_CG_Standard.Checked) _intOptionCalageGauche = 0;
            else if (rdo_CG_Jour.Checked) _intOptionCalageGauche = 2;
            else _intOptionCalageGauche = 1;

            // Turns the displayed time back into minutes after midnight and drops the date part,
            // so 07:30 becomes 7 * 60 + 30 = 450, the inverse of the conversion done on load.
            _intHeureDebutJournee = dte_Heure_Debut_Jour.BoxDate.Hour * 60 + dte_Heure_Debut_Jour.BoxDate.Minute;

            _oPlanning.SysRegistre.Option_Calage_Droite = _intOptionCalageDroite;
            _oPlanning.SysRegistre.Option_Calage_Gauche = _intOptionCalageGauche;
            _oPlanning.SysRegistre.Heure_Debut_Journee = _intHeureDebutJournee;
            // Only the "move after locked tasks" radio is read. When it is unchecked, the flag is
            // stored as false, which means unplanning.
            _oPlanning.SysRegistre.Planification_Gestion_Sans_Deplanification = this.rdo_SauteMouton.Checked;

            return true;

        }


        /// <summary>
        /// Accepts every state, because any combination of these controls can be saved.
        /// </summary>
        public override bool Controle_Valider(ClaAppPlanning _oPlanning)
        {
            return true;
        }


        /// <summary>
        /// Service plannings skip the dialog and always return true. Other plannings return true
        /// only when the user closes the dates dialog with OK. The method relies on _oPlanning, so
        /// Controle_Charger must have run before it.
        /// </summary>
        private bool Action_Afficher_Formulaire_Dates()
        {

            if (_oPlanning.Type_Planning != eTypePlanning.Service)
            {
                frmDialogDatesPlanning frm = new frmDialogDatesPlanning(Bag, _oPlanning);
                frm.Formulaire_Configurer();
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    return true;
                }
            }
            else
            {
                return true;
            }
            return false;
        }

        private void btn_Dates_Aide_Planification_Click(object sender, EventArgs e)
        {
            // The result is ignored, so the click does the same thing whether or not the dialog
            // was confirmed.
            this.Action_Afficher_Formulaire_Dates();
        }



    }
}
