/*
 * Lists resource groups (shown as sections for scheduling plannings) on top of the generic list
 * form, binding the grid to the planning's GROUPE_RESSOURCE table with a colour swatch, order,
 * code and label columns. The constructor fills the base-class fields, creates a group manager and
 * hooks its message events, then calls Formulaire_Initialiser, which drives the overridden column,
 * reference and caption builders. Edit, add and reference actions open modal child forms and raise
 * _blnActualisePlanning when data may have changed. Delete goes through the manager, whose message
 * events are answered by message boxes owned by this form and detached again on closing.
 */
using DirectPlanning.WinLayer;
using System;
using System.ComponentModel;
using CalreVo.Controls;
using CalreVo.Kernel;
using System.Windows.Forms;


namespace DirectPlanning.WinLayer
{
    public partial class frmListeGroupes_Ressources
    {

        /// <summary>
        /// Parameterless constructor: only builds the designer controls and sets none of the list
        /// configuration done by the other constructor.
        /// </summary>
        public frmListeGroupes_Ressources()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Manager used for deletion and colour changes; it is replaced through Factory on delete,
        /// so its event handlers must follow the current instance.
        /// </summary>
        private claAppGestionGroupeRessource _oGestionGroupeRessource;

        /// <summary>
        /// Set by any add, modified edit, delete or sub-list change that needs the planning
        /// redrawn; read through Actualise_Planning.
        /// </summary>
        private bool _blnActualisePlanning;




        /// <summary>
        /// Every base field must be set before Formulaire_Initialiser at the end, since that call
        /// builds the grid from them.
        /// </summary>
        public frmListeGroupes_Ressources(claBag p_oBag, AppLayer.ClaAppPlanning p_oPlanning) : base(p_oBag, p_oPlanning)
        {
            InitializeComponent();
            // For scheduling plannings the caption is a localized text; otherwise it is the group
            // name stored in the planning's system registry.
            _strMapping = p_oPlanning.dsGroupeRessource.GROUPE_RESSOURCE.TableName;
            if (_oPlanning.Type_Planning == DirectPlanning.eTypePlanning.eOrdonnancement)
                _strNomClairTable = _oBag.Local.GetText(Asy.Id_Res, "_#1726", "Sections");
            else
                _strNomClairTable = (string)p_oPlanning.SysRegistre.Get_Valeur_Registre(DirectPlanning.eChapitreSysRegistre.General, DirectPlanning.eSousChapitreSysRegistre_General.NomGroupeRessource, DirectPlanning.eCleSysRegistre_Ressource.General);
            _ColumnIdx_Couleur = -1;
            _IdxColonneCode = 0;
            _NomColonneCode = p_oPlanning.dsGroupeRessource.GROUPE_RESSOURCE.COD_GROUPE_RESSOURCEColumn.ColumnName;
            _dsSource = p_oPlanning.dsGroupeRessource;
            _blnAfficheBoutonOrdre = true;
            _blnGestionInactif = false;
            _strMappingInactif = "";
            _strFiltre = string.Empty;
            _blnAfficheBoutonSupprimer = true;
            Affiche_Bouton_Colonnes = false;
            // The manager is created with no group loaded and its message events are hooked right
            // away so prompts are shown over this form.
            _oGestionGroupeRessource = new claAppGestionGroupeRessource(_oBag, _oPlanning);
            f_AddHandlers_GroupeRessource();
            _blnActualisePlanning = false;
            Formulaire_Initialiser();
        }

        /// <summary>
        /// True if this form changed group data or the base form recorded an order change, so the
        /// caller knows to refresh the planning.
        /// </summary>
        public bool Actualise_Planning
        {
            get { return _blnActualisePlanning || _blnChangementOrdre; }
        }

        public override bool Formulaire_Configurer(eModeSaisie p_Mode)
        {
            if (!base.Formulaire_Configurer(p_Mode))
                return false;

            // Without the ModifPlanning privilege the list is switched to read-only, which later
            // makes Action_Modifier open details in display mode.
            if (!_oPlanning.Utilisateur_Courant.Test_Role(ePrivilegesUtilisateur.ModifPlanning))
                base.Mode_Consultation();

            return true;
        }

        protected override bool Formulaire_Generer_ListeChamp()
        {
            // Sort key is set before calling the base so it is already in place while the base
            // builds the list.
            _strTri = "ORDRE";

            if (base.Formulaire_Generer_ListeChamp())
            {
                // Colour column goes first as a narrow untitled swatch with its value hidden;
                // _ColumnIdx_Couleur is moved from -1 to 0 to match.
                Colonne p_Colonne = _tabListeColonnes.Find(_oPlanning.dsGroupeRessource.GROUPE_RESSOURCE.COULEURColumn.ColumnName);
                p_Colonne.strTitre = "";
                p_Colonne.blnVisible = true;
                p_Colonne.blnModifiable = false;
                p_Colonne.typType = Type.GetType("System.Int32");
                p_Colonne.blnValeurVisible = false;
                p_Colonne.intWidth = 50;
                _ColumnIdx_Couleur = 0;
                _tabListeColonnes.Set_Ordre_Colonne(p_Colonne, 0);
                p_Colonne = _tabListeColonnes.Find(_oPlanning.dsGroupeRessource.GROUPE_RESSOURCE.ORDREColumn.ColumnName);
                p_Colonne.strTitre = _oBag.Local.GetText(Asy.Id_Res, "_#2845", "#");
                p_Colonne.ZeroValue = eTextBoxZero.ZeroYes;
                p_Colonne.typType = Type.GetType("System.Int32");
                p_Colonne.blnVisible = true;
                p_Colonne.blnModifiable = false;
                p_Colonne.intWidth = 30;
                _tabListeColonnes.Set_Ordre_Colonne(p_Colonne, 1);
                // Code column is placed at position 2, and _IdxColonneCode is set to 2 so
                // Action_Ref_Operation reads the code from that grid column.
                p_Colonne = _tabListeColonnes.Find(_oPlanning.dsGroupeRessource.GROUPE_RESSOURCE.COD_GROUPE_RESSOURCEColumn.ColumnName);
                if (_oPlanning.Type_Planning == DirectPlanning.eTypePlanning.eOrdonnancement)
                    p_Colonne.strTitre = _oBag.Local.GetText(Asy.Id_Res, "_#0197", "Code section");
                else
                    p_Colonne.strTitre = (string)_oPlanning.SysRegistre.Get_Valeur_Registre(DirectPlanning.eChapitreSysRegistre.General, DirectPlanning.eSousChapitreSysRegistre_General.NomGroupeRessource, DirectPlanning.eCleSysRegistre_Ressource.Nom_Code_Groupe_Ressource);
                p_Colonne.intWidth = 90;
                p_Colonne.blnModifiable = false;
                p_Colonne.blnAutoSize = false;
                _IdxColonneCode = 2;
                _tabListeColonnes.Set_Ordre_Colonne(p_Colonne, 2);
                p_Colonne.blnVisible = true;
                p_Colonne = _tabListeColonnes.Find(_oPlanning.dsGroupeRessource.GROUPE_RESSOURCE.LIB_GROUPE_RESSOURCEColumn.ColumnName);
                if (_oPlanning.Type_Planning == DirectPlanning.eTypePlanning.eOrdonnancement)
                    p_Colonne.strTitre = _oBag.Local.GetText(Asy.Id_Res, "_#0198", "Libellé section");
                else
                    p_Colonne.strTitre = (string)_oPlanning.SysRegistre.Get_Valeur_Registre(DirectPlanning.eChapitreSysRegistre.General, DirectPlanning.eSousChapitreSysRegistre_General.NomGroupeRessource, DirectPlanning.eCleSysRegistre_Ressource.Nom_Libelle_Groupe_Ressource);
                p_Colonne.intWidth = 150;
                p_Colonne.blnModifiable = false;
                p_Colonne.blnAutoSize = true;
                _tabListeColonnes.Set_Ordre_Colonne(p_Colonne, 3);
                p_Colonne.blnVisible = true;
            }

            // Returns true even when the base field generation fails, so initialisation carries on
            // in that case.
            return true;
        }

        protected override bool Formulaire_Generer_Reference()
        {
            string strLib;
            if (_oPlanning.Type_Planning == DirectPlanning.eTypePlanning.eOrdonnancement)
                strLib = _oBag.Local.GetText(Asy.Id_Res, "_#2256", "Machines associées");
            else
                strLib = (string)_oPlanning.SysRegistre.Get_Valeur_Registre(DirectPlanning.eChapitreSysRegistre.General, DirectPlanning.eSousChapitreSysRegistre_General.NomGroupeRessource, DirectPlanning.eCleSysRegistre_Ressource.Ressources);
            // Adds one reference entry whose label follows the same scheduling/registry rule as
            // the caption; choosing it opens the associated resources.
            base.Formulaire_Ajoute_Reference(strLib, DirectPlanning.WinLayer.My.Resources.Images.machine_16, delegate
                {
                    Action_Ref_Operation();
                });
            return true;
        }

        protected override void Formulaire_Localiser()
        {
            base.Formulaire_Localiser();
            if (_oPlanning.Type_Planning == DirectPlanning.eTypePlanning.eOrdonnancement)
            {
                this.Text = _oBag.Local.GetText(Asy.Id_Res, "_#2243", "Liste des sections");
            }
            else
            {
                this.Text = _oBag.Local.GetText(Asy.Id_Res, "_#2257", "Liste des groupes de ressources '%1' ", (string)_oPlanning.SysRegistre.Get_Valeur_Registre(DirectPlanning.eChapitreSysRegistre.General, DirectPlanning.eSousChapitreSysRegistre_General.NomGroupeRessource, DirectPlanning.eCleSysRegistre_Ressource.General));
            }
        }

        protected override void Action_Modifier(bool p_Dupliquer, object p_Code)
        {
            // The detail form opens in display mode when the list is read-only, otherwise in
            // duplication or modification mode depending on p_Dupliquer.
            frmDetailGroupe_Ressource oFrmDetailGroupe = new frmDetailGroupe_Ressource(_oBag, _oPlanning, this, new claPaletteDP());
            if (_blnModeConsultation)
                oFrmDetailGroupe.Formulaire_Configurer(eModeSaisie.Affichage, p_Code);
            else if (p_Dupliquer)
                oFrmDetailGroupe.Formulaire_Configurer(eModeSaisie.ConsultationDuplication, p_Code);
            else
                oFrmDetailGroupe.Formulaire_Configurer(eModeSaisie.Modification, p_Code);
            oFrmDetailGroupe.ShowDialog(this);
            // Only a detail form that reports changed data marks the planning for refresh.
            if (oFrmDetailGroupe.Donnees_Modifiees)
                _blnActualisePlanning = true;
            oFrmDetailGroupe.Dispose();
            oFrmDetailGroupe = null;
        }

        protected override void Action_Nouveau()
        {
            frmDetailGroupe_Ressource oFrmDetailGroupe = new frmDetailGroupe_Ressource(_oBag, _oPlanning, this, new claPaletteDP());
            oFrmDetailGroupe.Formulaire_Configurer(eModeSaisie.Ajout, "");
            oFrmDetailGroupe.ShowDialog(this);
            oFrmDetailGroupe.Dispose();
            // Unlike Action_Modifier, adding always marks the planning for refresh, whatever the
            // user did in the dialog.
            _blnActualisePlanning = true;
        }

        protected override void Action_Supprimer(object p_Code)
        {
            // Handlers are detached first because Factory may swap in another manager instance
            // through the ref parameter; they are reattached to the current one only when Factory
            // succeeds.
            f_RemoveHandlers_GroupeRessource();
            if (claAppGestionGroupeRessource.Factory(_oPlanning, (string)p_Code, ref _oGestionGroupeRessource,  false))
            {
                f_AddHandlers_GroupeRessource();
                // Both flags are raised only when the manager reports a successful deletion.
                if (_oGestionGroupeRessource.Supprimer())
                {
                    _blnSuppression = true;
                    _blnActualisePlanning = true;
                }
            }
        }

        protected override void Action_Rechercher_Taches()
        {
            // Searches tasks by the current row's group code through the main form.
            claZoneDonnee oZone = new claZoneDonnee("COD", "GROUPE_RESSOURCE", 1);
            string strCode = base.Grille_Get_Code_Courant();

            DirectPlanning.WinLayer.frmMain.DefInstance.Action_Rechercher_Taches(oZone, strCode);
        }

        private void Action_Ref_Operation()
        {
            // Opens the resource list filtered on the group code read from the selected row; with
            // no selected row nothing is shown and the form is just disposed.
            frmListeRessources oFrmListeRessource = new frmListeRessources(_oBag, _oPlanning);
            int intLgn = base.Ligne_Courante();
            if (intLgn > -1)
            {
                oFrmListeRessource.Colonne_Filtrage = "COD_GROUPE_RESSOURCE";
                oFrmListeRessource.Formulaire_Configurer(_ModeSaisie, gri_Liste[intLgn, _IdxColonneCode].ToString());
                oFrmListeRessource.ShowDialog(this);
                if (oFrmListeRessource.Actualise_Planning)
                    _blnActualisePlanning = true;
            }
            oFrmListeRessource.Dispose();
            oFrmListeRessource = null;
        }

        /// <summary>
        /// A colour change failure is reported as an internal error; success only marks the entry
        /// as saved.
        /// </summary>
        protected override void Action_Gestion_Couleur(eTypeActionCouleur eTypeActionCouleur)
        {
            if (!_oGestionGroupeRessource.Action_Gestion_Couleur(eTypeActionCouleur))
            {
                string strMessage = _oBag.Local.GetText(Asy.Id_Res, "_#2253", "Une erreur est survenue lors de la modification des couleurs");
                string strTitre = _oBag.Local.GetText(Asy.Id_Res, "_#2254", "Problème interne");
                MessageBox.Show(this, strMessage, strTitre, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                _SaisieEnregistree = true;
            }
        }

        /// <summary>
        /// Shows the manager's message over this form and writes the button clicked into
        /// p_Args.Retour so the manager can act on the user's answer.
        /// </summary>
        private void _oGestionGroupeRessource_Message(string p_strMessage, string p_strTitre, MessageBoxButtons p_Boutons, MessageBoxOptions p_Options, MessageBoxDefaultButton p_BouttonDefaut, MessageBoxIcon p_Icon, AppLayer.AppGestionArg p_Args)
        {
            p_Args.Retour = MessageBox.Show(this, p_strMessage, p_strTitre, p_Boutons, p_Icon, p_BouttonDefaut, p_Options);
        }

        private void _oGestionGroupeRessource_Message_Court(string p_strMessage, string p_strTitre, MessageBoxButtons p_Boutons, MessageBoxIcon p_Icon, AppLayer.AppGestionArg p_Args)
        {
            p_Args.Retour = MessageBox.Show(this, p_strMessage, p_strTitre, p_Boutons, p_Icon);
        }

        /// <summary>
        /// Null check covers the window before the manager is created in the constructor.
        /// </summary>
        void f_AddHandlers_GroupeRessource()
        {
            if (_oGestionGroupeRessource != null)
            {
                _oGestionGroupeRessource.Message_Court += _oGestionGroupeRessource_Message_Court;
                _oGestionGroupeRessource.Message += _oGestionGroupeRessource_Message;
            }
        }

        void f_RemoveHandlers_GroupeRessource()
        {
            if (_oGestionGroupeRessource != null)
            {
                _oGestionGroupeRessource.Message_Court -= _oGestionGroupeRessource_Message_Court;
                _oGestionGroupeRessource.Message -= _oGestionGroupeRessource_Message;
            }
        }

        /// <summary>
        /// Detaches the manager events on closing so it no longer calls into this form.
        /// </summary>
        private void frmListeGroupes_Ressources_Closing(object sender, CancelEventArgs e)
        {
            f_RemoveHandlers_GroupeRessource();
        }
    }
}
