/*
 * Lists application users from the planning's dsSysUser data on top of the generic list form, with
 * inactive-record handling driven by FLAG_ACTIF. The constructor configures the base fields and
 * calls Formulaire_Initialiser, which runs the overridden column and caption builders; no extra
 * actions or references are added. Edit and add open a modal detail form over the shared data set,
 * while delete deactivates a user after confirmation through a user manager object. Selection
 * changes enable or disable the delete commands according to the row's active flag.
 */
using DirectPlanning.WinLayer;
using System.Windows.Forms;
using CalreVo.Controls;

namespace DirectPlanning.WinLayer
{
    public partial class frmListeUtilisateur
    {
        private dsModeAffichage0 _dsModeAffichage;

        private bool _blnModification;

        /// <summary>
        /// Colour, column and task-search buttons are hidden, and the mapping name and active-flag
        /// column are given as fixed strings.
        /// </summary>
        public frmListeUtilisateur(claBag p_oBag, AppLayer.ClaAppPlanning p_oPlanning) : base(p_oBag, p_oPlanning)
        {
            InitializeComponent();
            _oBag = p_oBag;
            _strMapping = "Sys_User";
            _strNomClairTable = _oBag.Local.GetText(Asy.Id_Res, "_#2294", "Utilisateurs");
            _ColumnIdx_Couleur = -1;
            _IdxColonneCode = 0;
            _dsSource = p_oPlanning.dsSysUser;
            _dsModeAffichage = p_oPlanning.dsModeAffichage;
            _blnAfficheBoutonOrdre = false;
            _blnGestionInactif = true;
            _strMappingInactif = "FLAG_ACTIF";
            _strFiltre = string.Empty;
            Affiche_Bouton_Couleur = false;
            Affiche_Bouton_Colonnes = false;
            Affiche_Bouton_Recherche_Taches = false;
            Formulaire_Initialiser();
        }

        protected override bool Formulaire_Generer_ListeChamp()
        {
            if (base.Formulaire_Generer_ListeChamp())
            {
                // The user id is shown first as a 30-pixel column, with zero values displayed.
                Colonne p_Colonne = _tabListeColonnes.Find("Id_User");
                p_Colonne.strTitre = _oBag.Local.GetText(Asy.Id_Res, "_#2845", "#");
                p_Colonne.blnVisible = true;
                p_Colonne.blnModifiable = false;
                p_Colonne.ZeroValue = eTextBoxZero.ZeroYes;
                p_Colonne.intWidth = 30;
                _tabListeColonnes.Set_Ordre_Colonne(p_Colonne, 0);
                p_Colonne = _tabListeColonnes.Find("Login");
                p_Colonne.strTitre = _oBag.Local.GetText(Asy.Id_Res, "_#1820", "Login");
                p_Colonne.blnVisible = true;
                p_Colonne.blnModifiable = false;
                p_Colonne.intWidth = 60;
                // Login sits at position 1, so _IdxColonneCode is set to 1 to match.
                _IdxColonneCode = 1;
                _tabListeColonnes.Set_Ordre_Colonne(p_Colonne, 1);
                p_Colonne = _tabListeColonnes.Find("Nom");
                p_Colonne.strTitre = _oBag.Local.GetText(Asy.Id_Res, "_#1821", "Nom");
                p_Colonne.intWidth = 80;
                p_Colonne.blnModifiable = false;
                p_Colonne.blnAutoSize = true;
                _tabListeColonnes.Set_Ordre_Colonne(p_Colonne, 2);
                p_Colonne.blnVisible = true;
                p_Colonne = _tabListeColonnes.Find("Prenom");
                p_Colonne.strTitre = _oBag.Local.GetText(Asy.Id_Res, "_#1824", "Prénom");
                p_Colonne.intWidth = 80;
                p_Colonne.blnModifiable = false;
                _tabListeColonnes.Set_Ordre_Colonne(p_Colonne, 3);
                p_Colonne.blnVisible = true;
              
       
                // Active flag is placed at position 6, the grid column Grille_Selection_Change
                // reads to enable deletion.
                p_Colonne = _tabListeColonnes.Find("Flag_Actif");
                p_Colonne.intWidth = 40;
                p_Colonne.strTitre = _oBag.Local.GetText(Asy.Id_Res, "_#0983", "Actif");
                _tabListeColonnes.Set_Ordre_Colonne(p_Colonne, 6);
                p_Colonne.blnVisible = true;
                // Password, Privileges and the raw access level can never be shown; the access
                // level is displayed through its SUP_ column at position 5.
                p_Colonne = _tabListeColonnes.Find("Password");
                p_Colonne.blnVisualisable = false;
                p_Colonne = _tabListeColonnes.Find("Privileges");
                p_Colonne.blnVisualisable = false;
                p_Colonne = _tabListeColonnes.Find("Niveau_Acces_Planning");
                p_Colonne.blnVisualisable = false;
              
                p_Colonne = _tabListeColonnes.Find("SUP_Niveau_Acces_Planning");
                p_Colonne.blnVisible = true;
                p_Colonne.strTitre = _oBag.Local.GetText(Asy.Id_Res, "_#2295", "Niveau accès");
                _tabListeColonnes.Set_Ordre_Colonne(p_Colonne, 5);
                p_Colonne.intWidth = 150;
                p_Colonne = _tabListeColonnes.Find("Email");
                p_Colonne.blnVisible = true;
                p_Colonne.strTitre = _oBag.Local.GetText(Asy.Id_Res, "_#1819", "Email");
                _tabListeColonnes.Set_Ordre_Colonne(p_Colonne, 4);
                p_Colonne.blnAutoSize = true;
                // Email ends hidden by default, as this later assignment overrides the visibility
                // set a few lines above.
                p_Colonne.blnVisible = false;
                p_Colonne.intWidth = 100;
                // The default display mode id is hidden and shown instead through its label column
                // at position 7.
                p_Colonne = _tabListeColonnes.Find("ID_MODE_AFFICHAGE_DEFAUT");
                p_Colonne.blnVisible = false;
                p_Colonne.blnVisualisable = false;
                p_Colonne = _tabListeColonnes.Find("SUP_LIB_MOD_AFFICHAGE_DEFAUT");
                p_Colonne.blnVisible = true;
                p_Colonne.strTitre = _oBag.Local.GetText(Asy.Id_Res, "_#4024", "Affichage défaut");
                p_Colonne.intWidth = 100;
                p_Colonne.blnAutoSize = true;
                _tabListeColonnes.Set_Ordre_Colonne(p_Colonne, 7);           
            }
            else
                return false;

            return true;
        }

        protected override void Formulaire_Localiser()
        {
            base.Formulaire_Localiser();
            this.Text = _oBag.Local.GetText(Asy.Id_Res, "_#2296", "Liste des utilisateurs");
        }

        /// <summary>
        /// Returns true without adding anything, so the list keeps only the base actions.
        /// </summary>
        protected override bool Formulaire_Generer_Action()
        {
            return true;
        }

        /// <summary>
        /// Returns true without adding anything, so users have no reference entries.
        /// </summary>
        protected override bool Formulaire_Generer_Reference()
        {
            return true;
        }

        protected override void Action_Modifier(bool p_Dupliquer, object p_Code)
        {
            this.Cursor = Cursors.WaitCursor;
            frmDetailUtilisateur oFrmDetailUtilisateur;
            int intCode = -9999;
            // The data set is passed by ref to the detail form, and the possibly replaced instance
            // is stored back into _dsSource.
            dsSysUser dsTmp = (dsSysUser)_dsSource;
            frmAdvListeRoot oListe = this;
            oFrmDetailUtilisateur = new frmDetailUtilisateur(_oBag, ref dsTmp, ref _oPlanning, ref oListe);
            _dsSource = dsTmp;
            // The user id is read from the first field of the current view row; if it is not an
            // integer the detail form is not shown, only disposed.
            if (int.TryParse(_dv_Liste[base.Ligne_Courante()][0].ToString(), out intCode))
            {
                if (p_Dupliquer)
                    oFrmDetailUtilisateur.Formulaire_Configurer(eModeSaisie.ConsultationDuplication, intCode);
                else
                    oFrmDetailUtilisateur.Formulaire_Configurer(eModeSaisie.Modification, intCode);
                this.Cursor = Cursors.Default;
                // The detail form may already be disposed during configuration, so it is shown
                // only if still alive.
                if (!oFrmDetailUtilisateur.IsDisposed)
                    oFrmDetailUtilisateur.ShowDialog(this);
            }
            else
                this.Cursor = Cursors.Default;
            oFrmDetailUtilisateur.Dispose();
            oFrmDetailUtilisateur = null;
        }

        protected override void Action_Nouveau()
        {
            this.Cursor = Cursors.WaitCursor;
            frmDetailUtilisateur oFrmDetailUtilisateur;
            dsSysUser dsTmp = (dsSysUser)_dsSource;
            frmAdvListeRoot oListe = this;
            oFrmDetailUtilisateur = new frmDetailUtilisateur(_oBag, ref dsTmp, ref _oPlanning, ref oListe);
            _dsSource = dsTmp;
            // New users are configured in Ajout mode with a null code; the cursor is restored
            // before the modal dialog opens.
            oFrmDetailUtilisateur.Formulaire_Configurer(eModeSaisie.Ajout, null);
            this.Cursor = Cursors.Default;
            if (!oFrmDetailUtilisateur.IsDisposed)
                oFrmDetailUtilisateur.ShowDialog(this);
            oFrmDetailUtilisateur.Dispose();
            oFrmDetailUtilisateur = null;
        }

        /// <summary>
        /// Deletion deactivates rather than removes: a non-integer id shows a warning, id 0 is
        /// refused, and anything else asks for a Yes/No confirmation first.
        /// </summary>
        protected override void Action_Supprimer(object p_Code)
        {
            dsSysUser dsTmp = (dsSysUser)_dsSource;
            int intCode = -9999;
            string strMsg = _oBag.Local.GetText(Asy.Id_Res, "_#2297", "Etes-vous sûr de vouloir désactiver cet utilisateur ?");
            string strTitre = _oBag.Local.GetText(Asy.Id_Res, "_#2289", "Désactivation d'un utilisateur.");
            if (!int.TryParse(_dv_Liste[base.Ligne_Courante()][0].ToString(), out intCode))
            {
                strMsg = _oBag.Local.GetText(Asy.Id_Res, "_#2298", "Le code fourni par le système n'est pas correct");
                MessageBox.Show(strMsg, strTitre, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (intCode == 0)
            {
                strMsg = _oBag.Local.GetText(Asy.Id_Res, "_#2299", "Il n'est pas possible de désactiver l'utilisateur < admin >.");
                MessageBox.Show(strMsg, strTitre, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (MessageBox.Show(strMsg, strTitre, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                AppLayer.claAppGestionUtilisateur oGestionUtilisateur = new AppLayer.claAppGestionUtilisateur(_oBag, _oPlanning);
                // The user is loaded by id; Enregistrer runs only after Supprimer succeeds, while
                // a failure shows an error message.
                if (oGestionUtilisateur.Charger(intCode))
                {
                    int Return = -1;
                    oGestionUtilisateur.Valider(ref Return);
                    if (!oGestionUtilisateur.Supprimer())
                    {
                        strMsg = _oBag.Local.GetText(Asy.Id_Res, "_#2300", "Une erreur est survenue lors de la suppression.");
                        MessageBox.Show(strMsg, strTitre, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                        oGestionUtilisateur.Enregistrer();
                }
            }
            // The list is refreshed in every branch, including a refused or cancelled
            // deactivation.
            Formulaire_Raffraichir_Liste(null);
        }

        protected override void Grille_Selection_Change()
        {
            base.Grille_Selection_Change();
            if (gri_Liste.CurrentRowIndex >= 0)
            {
                // Delete commands are enabled only when the active-flag cell of the current row is
                // true, so an inactive user cannot be deactivated again.
                if ((bool)gri_Liste[gri_Liste.CurrentRowIndex, 6])
                {
                    ts_btn_Liste_Supprimer.Enabled = true;
                    ts_pop_Liste_Supprimer.Enabled = true;
                }
                else
                {
                    ts_btn_Liste_Supprimer.Enabled = false;
                    ts_pop_Liste_Supprimer.Enabled = false;
                }
            }
        }
    }
}
