/*
 * Runs a modal ten-step wizard that saves the open planning in one of three ways: into a new or
 * overwritten database on the local or a remote SQL Server instance, into an export file, or into
 * a template file. Steps are 1-based numbers mapped onto panels. Next and Back move through them,
 * and f_Etape_Active skips the steps that do not apply to the chosen options. Two name-based
 * dispatchers call f_Controle_Etape_N when leaving a step and f_Action_Etape_N when entering one.
 * Values gathered on the way, such as the server name, the target database name and the overwrite
 * flag, drive the later steps and the final operation. The last step runs that operation, shows
 * progress from the script and file helpers' events, and sets the dialog result from its outcome.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CalreVo.Controls;
using DirectPlanning.DataLayer;
using CalreVo;
using CalreVo.Data;
using CalreVo.Tools;
using DirectPlanning.AppLayer;
using CalreVo.Kernel;

namespace DirectPlanning.WinLayer
{
    public partial class frmDialogAssistantEnregistrer : Form
    {
        #region Déclaration
        /// <summary>
        /// Signature of the notification raised after a successful save into a database; it takes
        /// no arguments.
        /// </summary>
        public delegate void Actualise_AffichageEventHandler();
        /// <summary>
        /// Raised by f_Action_Etape only when the last step succeeded and _oclainfo is set and not
        /// a file. Only f_Enregistre_Planning assigns _oclainfo, so the export and template paths
        /// never raise it.
        /// </summary>
        public event Actualise_AffichageEventHandler Actualise_Affichage;
        /// <summary>
        /// Shared context supplying localized texts, user settings and the journal. It must be
        /// assigned before Formulaire_Initialiser runs, because that method reads settings and
        /// builds helpers from it.
        /// </summary>
        private claBag _obag;
        /// <summary>
        /// Panels indexed by step number minus one. The insertion order in Formulaire_Initialiser
        /// decides which panel each step shows, so it must stay aligned with the step numbers
        /// tested in f_Etape_Active and f_Affiche_Titre_Etape.
        /// </summary>
        private List<Panel> _tabPanelEtape = new List<Panel>();
        /// <summary>
        /// 1-based number of the displayed step. It is 0 only before the first f_Etape_Suivante
        /// call; f_Controle_Etape and f_Affiche_Panel_Etape treat 0 as no step.
        /// </summary>
        private int _intEtapeCourante;
        /// <summary>
        /// Working value while f_Etape_Suivante searches forward for the next active step; at the
        /// end of that search it becomes the current step.
        /// </summary>
        private int _intEtapeSuivante;
        /// <summary>
        /// Only one step is remembered for Back. f_Etape_Precedente walks this value down past
        /// inactive steps instead of keeping a full history.
        /// </summary>
        private int _intEtapePrecedente;
        /// <summary>
        /// Step number of the admin password entry. It is compared with the next step so that step
        /// can be skipped when a non-default password is already stored.
        /// </summary>
        private int _intEtapeMotPasse;


        /// <summary>
        /// Number of the last step, the progress and result page. f_Etape_Suivante stops there, and
        /// the range checks in the step helpers reject larger numbers.
        /// </summary>
        private const int _ctEtapeMaximum = 10;
        /// <summary>
        /// Pointer position inside the title label when the left button went down; it is the anchor
        /// used while dragging the window.
        /// </summary>
        private System.Drawing.Point _lastPoint;
        /// <summary>
        /// Machine chosen in step 4: the local machine name, or the remote entry.
        /// f_Controle_Etape_4 resets it at each validation, and every later connection reuses it
        /// with the instance name appended.
        /// </summary>
        private string _strNomServeur = "";
        /// <summary>
        /// Target database name. For a new planning it comes from Get_Nom_Prochaine_Base in step 7;
        /// when overwriting, it comes from the database selected in step 6.
        /// </summary>
        private string _strNomBase = "";
        private bool _blnAutorisePlanningDemo = false;
        /// <summary>
        /// True once step 5 chose to overwrite an existing planning. It activates step 6 and
        /// deactivates steps 7 and 8. f_Action_Etape_1 and f_Controle_Etape_5 clear it.
        /// </summary>
        private bool _blnEcraserBase;
        /// <summary>
        /// Set the first time f_Action_Etape_4 prepares the host step, so coming back to that step
        /// keeps the user's choice instead of reselecting the local computer.
        /// </summary>
        private bool _blnActionChoixOrdinateur;
        /// <summary>
        /// Set after the remote server list has been filled once; later drop-downs then skip the
        /// network enumeration.
        /// </summary>
        private bool _blnListeOrdinateursChargee;
        /// <summary>
        /// Descriptor of the last successful database save. f_Action_Etape checks it before raising
        /// Actualise_Affichage.
        /// </summary>
        private claFileInfo _oclainfo;
        /// <summary>
        /// Whether the chosen server's master database has an admin password defined. It is read
        /// during step 4, is required for remote saves, and conditions the overwrite option in step
        /// 5.
        /// </summary>
        private bool _blnExiste_Admin_Password;
        /// <summary>
        /// Session on the server's master database. It stays open only between
        /// Admin_Connexion_Base_Master and the end of Admin_Saisie_LoginPassword; the FormClosing
        /// handler ends it if it is still set.
        /// </summary>
        private DirectPlanning.AppLayer.claAppBaseMaster _oAppBaseMaster;
        /// <summary>
        /// Outcome of the last login dialog. Admin_Ouvrir_Fenetre_Login writes it and the retry
        /// loop in Admin_Saisie_LoginPassword reads it.
        /// </summary>
        private bool _LoginPasswordValide;
        /// <summary>
        /// Result of the last step's operation. btnAnnuler_Click turns it into OK or Cancel when
        /// the dialog closes from the last step.
        /// </summary>
        private bool _blnEnregistrementReussi;
        /// <summary>
        /// Databases found on the server during step 4. Step 5 binds them to the overwrite list.
        /// </summary>
        private claCollectionBasesSQLSERVER _Bases;
        /// <summary>
        /// Script helper that computes the next database name and creates, renames or drops
        /// databases. Its DataConnection is replaced before each of these operations.
        /// </summary>
        private claDataScriptDP _oScript;
        private DirectPlanning.AppLayer.ClaAppPlanning _oPlanning;
        /// <summary>
        /// Writer for export and template files, bound to the current planning. Its progress events
        /// drive prg_Database during the last step.
        /// </summary>
        private DirectPlanning.WinLayer.claFichierDP _oclaExport;
        #endregion

        #region Propriétés
        /// <summary>
        /// Text of the admin password box: the typed password, or the decrypted stored password
        /// when f_Etape_Suivante skipped the password step.
        /// </summary>
        public string Password
        {
            get
            {
                return txt_Definir_Pwd.BoxText;
            }
        }
        /// <summary>Désigne le planning courant</summary>
        public DirectPlanning.AppLayer.ClaAppPlanning Planning
        {
            get
            {
                return _oPlanning;
            }
        }
        #endregion

        #region Constructeur
        /// <summary>
        /// Builds the wizard for the given context and planning. Both fields are assigned before
        /// Formulaire_Initialiser because it creates the file writer and script helper from them
        /// and reads the planning description. That call already displays step 1; the labels are
        /// localized afterwards.
        /// </summary>
        public frmDialogAssistantEnregistrer(claBag p_oBag, DirectPlanning.AppLayer.ClaAppPlanning p_oPlanning)
        {
            this.InitializeComponent();
            _obag = p_oBag;
            _oPlanning = p_oPlanning;
            this.Formulaire_Initialiser();
            this.Formulaire_Localiser();
        }
        #endregion


        //*********************************************************************************
        //******  Gestion des touches entrée, esc
        //*********************************************************************************
        #region Form KeyDown
        private void frmDialogAssistantEnregistrer_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Ends a master database session left assigned when the form closes, so the connection
            // does not outlive the dialog.
            if (_oAppBaseMaster != null)
            {
                this._oAppBaseMaster.Terminer();
                this._oAppBaseMaster = null;
            }
        }

        private void frmDialogAssistantEnregistrer_Load(object sender, EventArgs e)
        {

            // Layout is suspended while the window shape is built, so the region and style changes
            // apply in a single layout pass.
            this.SuspendLayout();
            var oPath = new System.Drawing.Drawing2D.GraphicsPath();
            var Y = new Pen(Brushes.Black, 2);
            // On ajoute les différentes lignes
            oPath.AddLine(0, 0, this.Width, 0);
            // Arc in a 120 by 120 box, starting at -90 degrees and sweeping 90: a rounded
            // top-right corner of radius 60.
            oPath.AddArc(new Rectangle(this.Width - 120, 0, 120, 120), -90, 90);
            oPath.AddLine(this.Width, 0, this.Width, this.Height);
            oPath.AddLine(this.Width - 120, this.Height, 120, this.Height);
            // Same 60-pixel-radius corner at bottom left, sweeping from 90 to 180 degrees.
            oPath.AddArc(new Rectangle(0, this.Height - 120, 120, 120), 90, 90);
            oPath.AddLine(0, 0, this.Height, 0);
            // On modifie l'image
            Graphics ofwd = Graphics.FromImage(this.BackgroundImage);
            // Draws the 2-pixel black outline into the background image itself. Graphics.FromImage
            // needs a BackgroundImage already assigned and throws on null.
            ofwd.DrawPath(Y, oPath);
            ofwd.DrawImage(this.BackgroundImage, new Point(0, 0));
            // Clips the window to the path; pixels outside it are neither painted nor hit-tested.
            this.Region = new Region(oPath);
            // Double buffering, with all painting done in WM_PAINT, limits flicker on the shaped
            // window, which the Activated and Move handlers force to repaint.
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            // On detruit les objets inutiles
            oPath.Dispose();
            ofwd.Dispose();
            Y.Dispose();
            this.ResumeLayout(false);
        }
        #endregion

        #region Initialisation
        /// <summary>
        /// Maps steps to panels, hides them all, creates the script and export helpers with their
        /// progress handlers, proposes default export and template paths, then shows step 1. The
        /// panel order is deliberate: step 4 uses pnl_Etape10, step 5 pnl_Etape8, step 6
        /// pnl_Etape9, and steps 7 to 10 use pnl_Etape4 to pnl_Etape7, matching the titles in
        /// f_Affiche_Titre_Etape.
        /// </summary>
        private void Formulaire_Initialiser()
        {

            _tabPanelEtape.Insert(0, pnl_Etape1);
            _tabPanelEtape.Insert(1, pnl_Etape2);
            _tabPanelEtape.Insert(2, pnl_Etape3);
            _tabPanelEtape.Insert(3, pnl_Etape10);
            _tabPanelEtape.Insert(4, pnl_Etape8);
            _tabPanelEtape.Insert(5, pnl_Etape9);
            _tabPanelEtape.Insert(6, pnl_Etape4);
            _tabPanelEtape.Insert(7, pnl_Etape5);
            // pnl_Etape5 goes to index 7, so it is shown as step 8; this number must stay equal to
            // that index plus one.
            _intEtapeMotPasse = 8;
            _tabPanelEtape.Insert(8, pnl_Etape6);
            _tabPanelEtape.Insert(9, pnl_Etape7);

            // Every panel starts hidden; f_Affiche_Panel_Etape then makes exactly one visible at a
            // time.
            foreach (Panel oPanel in _tabPanelEtape)
            {
                oPanel.Visible = false;
            }

            // 0 means no step yet, so the f_Etape_Suivante call at the end validates nothing and
            // moves to step 1.
            _intEtapeCourante = 0;
            _oclaExport = new claFichierDP(_oPlanning, true);
            _oScript = new claDataScriptDP(_obag);
            // Handlers are attached now so progress from either helper reaches the bar during the
            // last step; the Closing handler detaches them.
            this.f_AddHandlers_Script();
            this.f_AddHandlers_Export();


            // First database account given to the script helper. f_Action_Etape_7 switches to a
            // second account when this one yields no database name.
            _oScript.setNomUtilisateur("directplanning", "<DB_PASSWORD>");
            // The current user's application data folder is handed to the script helper as
            // Repertoire_App.
            _oScript.Repertoire_App = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);

            string strDossier;
            // Proposes the last import/export folder from the user settings, else the Documents
            // folder. The saved folder already ends with a backslash because the export methods
            // store it that way.
            if (!string.IsNullOrEmpty((string)_obag.UserGlobalSettings.Get_Valeur(eUserGlobalSettings.RepertoireImportExport)))
            {
                strDossier = (string)_obag.UserGlobalSettings.Get_Valeur(eUserGlobalSettings.RepertoireImportExport);
            }
            else
            {
                strDossier = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "\\";
            }
            // Appends the planning description as the file name. Example: folder C:\Exports\ and
            // description Atelier give C:\Exports\Atelier.dpl2 for the export and
            // C:\Exports\Atelier.mdpl2 for the template.
            strDossier = strDossier + (string)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.Information, eSousChapitreSysRegistre_Information.Base, eCleSysRegistre_Information_Base.Description);
            txt_Fichier_Export_Etape_2.BoxText = strDossier + ".dpl2";
            txt_Fichier_Export_Etape_3.BoxText = strDossier + ".mdpl2";


            // Step 0 has no validation, so this always shows step 1 and runs f_Action_Etape_1.
            this.f_Etape_Suivante();


        }

        /// <summary>
        /// Permet de sélectionner les onglets à afficher en fonctions de la configuration voulues
        /// </summary>
        public void Fomulaire_Configurer()
        {

        }

        /// <summary>
        /// Sets every label, button and caption through the localization service. Each text has a
        /// key and a French fallback, and %1 in a fallback is filled from the extra argument, as
        /// with the machine name in the local-computer option.
        /// </summary>
        private void Formulaire_Localiser()
        {

            lbl_Titre_Etape_1.Text = _obag.Local.GetText(Asy.Id_Res, "_#1892", "Bienvenue dans l'assistant d'enregistrement d'un planning.");
            lbl_Selection_Etape_1.Text = _obag.Local.GetText(Asy.Id_Res, "_#1893", "Que souhaitez-vous faire ?");
            rdo_Option_Base.Text = _obag.Local.GetText(Asy.Id_Res, "_#1894", "Enregistrer le planning.");
            rdo_Option_Export_DPL.Text = _obag.Local.GetText(Asy.Id_Res, "_#1895", "Créer un fichier d'export pour ce planning (.DPL2).");
            rdo_Option_Export_MDPL.Text = _obag.Local.GetText(Asy.Id_Res, "_#1896", "Créer un fichier modèle à partir de ce planning (.MDPL2).");
            // Texts of steps 2 and 3 explain the two file types; the boxes for their paths share
            // one localized caption key.
            lbl_Titre_Etape_2.Text = _obag.Local.GetText(Asy.Id_Res, "_#1897", "Créer un fichier d'export (fichier à l'extension .DPL2) est un moyen simple de réaliser une sauvegarde du planning que vous pouvez faire parvenir à un tiers. Lors de l'ouverture d'un fichier d'export, l'utilisateur devra s'identifier avec login et mot de passe, comme lors d'une connexion classique à un planning.");
            lbl_Selection_Etape_2.Text = _obag.Local.GetText(Asy.Id_Res, "_#1898", "Veuillez choisir l'emplacement de sauvegarde de ce fichier d'export.");
            txt_Fichier_Export_Etape_2.LabelText = _obag.Local.GetText(Asy.Id_Res, "_#1899", "Chemin vers le fichier :");
            lbl_Titre_Etape_3.Text = _obag.Local.GetText(Asy.Id_Res, "_#1900", "Créer un fichier modèle (fichier à l'extension .MDPL2) permet de créer un export du planning courant à des fins de présentation. Lors de l'ouverture d'un modèle, aucun login et mot de passe ne sera demandé.");
            lbl_Selection_Etape_3.Text = _obag.Local.GetText(Asy.Id_Res, "_#1901", "Veuillez choisir l'emplacement de sauvegarde de ce fichier modèle.");
            txt_Fichier_Export_Etape_3.LabelText = _obag.Local.GetText(Asy.Id_Res, "_#1899", "Chemin vers le fichier :");
            lbl_Titre_Etape_4.Text = _obag.Local.GetText(Asy.Id_Res, "_#1853", "Merci de saisir une description courte pour ce planning.");
            txt_Nom_Planning.LabelText = _obag.Local.GetText(Asy.Id_Res, "_#1201", "Nom du planning");
            lbl_Titre_Etape_5.Text = _obag.Local.GetText(Asy.Id_Res, "_#1854", "Direct Planning dispose d'une gestion des habilitations par utilisateur.");
            // Password step texts; the two boxes set here are the ones f_Controle_Etape_8
            // compares.
            lbl_Message_Etape_5.Text = _obag.Local.GetText(Asy.Id_Res, "_#1861", "Merci de définir un mot de passe pour l'administrateur de ce planning (Utilisateur « admin » ):");
            txt_Definir_Pwd.LabelText = _obag.Local.GetText(Asy.Id_Res, "_#1862", "Définir un mot de passe");
            txt_Confirmer_Pwd.LabelText = _obag.Local.GetText(Asy.Id_Res, "_#1863", "Confirmer ce mot de passe");
            lbl_Message_Etape_6.Text = _obag.Local.GetText(Asy.Id_Res, "_#1903", "Merci de cliquer sur Suivant pour lancer l'enregistrement du planning.");
            lbl_Titre_Etape_7.Text = _obag.Local.GetText(Asy.Id_Res, "_#1855", "La création de votre planning est en cours, merci de patienter…");
            lbl_Message_Etape_7.Text = _obag.Local.GetText(Asy.Id_Res, "_#1904", "Pour accéder à ce planning depuis un autre ordinateur vous devrez fournir les éléments suivants :");
            // The two read-only boxes on the final page get a colon appended outside the localized
            // text.
            txt_Nom_Serveur.LabelText = _obag.Local.GetText(Asy.Id_Res, "_#1905", "Ordinateur") + " :";
            txt_Nom_Base.LabelText = _obag.Local.GetText(Asy.Id_Res, "_#1913", "Numéro et nom du planning") + " :";

            lbl_Selection_Etape_8.Text = _obag.Local.GetText(Asy.Id_Res, "_#1893", "Que souhaitez-vous faire ?");
            lbl_Titre_Etape_9.Text = _obag.Local.GetText(Asy.Id_Res, "_#1911", "Veuillez sélectionner le planning à écraser.");
            // The overwrite list reuses the caption of the final page's database box.
            cbo_ListeBases.LabelText = _obag.Local.GetText(Asy.Id_Res, "_#1913", "Numéro et nom du planning") + " :";


            // Texts for the host selection, which step 4 shows on pnl_Etape10.
            lbl_Titre_Etape10.Text = _obag.Local.GetText(Asy.Id_Res, "_#1972", "Sélection de l'ordinateur hôte");
            lbl_Detail1_Etape10.Text = _obag.Local.GetText(Asy.Id_Res, "_#3738", "Veuillez sélectionner l'ordinateur qui hébergera le planning que vous souhaitez enregistrer.");
            lbl_Detail2_Etape10.Text = _obag.Local.GetText(Asy.Id_Res, "_#2103", "Enregistrer le planning") + " :";
            // The local option shows this machine's name in place of %1.
            rdo_local.Text = _obag.Local.GetText(Asy.Id_Res, "_#1968", "Sur mon ordinateur (%1)", System.Environment.MachineName);
            rdo_distant.Text = _obag.Local.GetText(Asy.Id_Res, "_#1969", "Sur l'ordinateur : ");

            btnAnnuler.Text = _obag.Local.GetText(Asy.Id_Res, "_#0681", "Annuler");
            btnPrecedent.Text = _obag.Local.GetText(Asy.Id_Res, "_#0685", "Précédent");
            btnSuivant.Text = _obag.Local.GetText(Asy.Id_Res, "_#0686", "Suivant");
            // Window caption is a fixed prefix followed by the localized title.
            this.Text = "DirectPlanning - " + _obag.Local.GetText(Asy.Id_Res, "_#1914", "Enregistrer un planning");
        }
        #endregion

        #region Gestion des clavier
        /// <summary>
        /// Escape acts like Cancel. Enter moves to the next field when focus is in a text box and
        /// the current panel has several editable ones; otherwise it acts like Next. On the
        /// password step, Enter in the first box therefore goes to the confirmation box instead of
        /// validating.
        /// </summary>
        private void frmDialogAssistantCreation_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyCode == Keys.Escape)
            {
                // Escape goes through the same confirmation rules as the Cancel button.
                this.btnAnnuler_Click(this, EventArgs.Empty);
                return;
            }
            if (e.KeyCode == Keys.Enter)
            {
                // Si le champ courant est une zone de saisie et que l'onglet contient plusieurs zones de saisie
                // Alors on tabule sur le champs suivant
                if (object.Equals(this.ActiveControl.GetType(), typeof(VSTextBox)))
                {
                    // The type comparison is exact, so subclasses of VSTextBox and other controls
                    // fall through to Next.
                    if (this.f_PanelCourant_contient_plusieurs_champs())
                    {
                        this.SelectNextControl(this.ActiveControl, true, false, true, false);
                        return;
                    }
                }
                // Focus moves to the lowest tab index control of whatever step is now shown, even
                // when validation refused the move.
                this.f_Etape_Suivante();
                f_Etape_Active_Controle(_intEtapeCourante);
            }


        }
        #endregion

        //**********************************************************
        //***** Mécanisme d'assistant
        //**********************************************************
        #region Mécanisme d'assistant


        #region Gestion des étapes

        /// <summary>
        /// Passe à l'étape suivante
        /// </summary>
        /// <returns>
        /// True si changement d'étape autorisé
        /// False si changement d'étape bloqué
        /// </returns>
        private bool f_Etape_Suivante()
        {

            // Leaving a step requires its f_Controle_Etape_N to pass; a refusal keeps the current
            // step and everything entered on it.
            if (!f_Controle_Etape(_intEtapeCourante))
            {
                return false;
            }

            // There is nowhere to go after the last step, and Next is already hidden there.
            if (_intEtapeCourante == _ctEtapeMaximum)
            {
                return false;
            }
            _intEtapePrecedente = _intEtapeCourante;
            // Starting from step 0, Back is pointed at step 1 so it never targets a step that does
            // not exist.
            if (_intEtapePrecedente == 0)
            {
                _intEtapePrecedente = 1;
            }
            _intEtapeSuivante = _intEtapeCourante + 1;
            // Step 10 is always active, so the search stops there at the latest. Example with the
            // template option: from step 1, step 2 is inactive and 3 is active, so 3 is shown;
            // from 3, steps 4 to 9 are inactive and 10 is reached.
            while (!this.f_Etape_Active(_intEtapeSuivante))
            {
                _intEtapeSuivante = _intEtapeSuivante + 1;
            }
            // Reached only on the database path without overwrite, since f_Etape_Active turns step
            // 8 off otherwise.
            if (_intEtapeSuivante == _intEtapeMotPasse)
            {
                // Row 0 is the admin account of the planning. Its stored password is decrypted
                // with the crypto helper's fixed key pair and compared with the default value,
                // ignoring case, kana type and width.
                dsSysUser.SYS_USERRow ouser = _oPlanning.dsSysUser.SYS_USER.FindByID_USER(0);
                if (ouser != null)
                {
                    var oCrypto = new CalreVo.Kernel.ClaCryptographie("<CRYPTO_KEY>", "<CRYPTO_IV>");
                    // On teste que le mot de passe qui est stocké en base de données est différent de "admin"
                    if (oCrypto.DecrypteChaine(ouser.PASSWORD) && !string.IsNullOrEmpty(oCrypto.ChaineDecryptee) && (System.Globalization.CultureInfo.CurrentCulture.CompareInfo.Compare(oCrypto.ChaineDecryptee, "admin", System.Globalization.CompareOptions.IgnoreCase | System.Globalization.CompareOptions.IgnoreKanaType | System.Globalization.CompareOptions.IgnoreWidth) != 0))
                    {
                        // Un mot de passe différent de 'admin' est déjà présent dans la base de données.
                        // Il n'est donc pas obligatoire de le faire changer
                        txt_Definir_Pwd.BoxText = oCrypto.ChaineDecryptee;
                        // Jumps past the password step, so its validation never runs. Back from
                        // step 9 then goes to step 7, because the previous step was recorded
                        // before the jump.
                        _intEtapeSuivante = _intEtapeSuivante + 1;
                    }
                }
            }
            // Panel, title and buttons are updated before _intEtapeCourante changes, because
            // f_Affiche_Panel_Etape hides the panel of the still-current step.
            f_Affiche_Panel_Etape(_intEtapeSuivante);
            f_Affiche_Titre_Etape(_intEtapeSuivante);
            f_Positionne_Bouton_Etape(_intEtapeSuivante);

            _intEtapeCourante = _intEtapeSuivante;
            // The entry action of the new step gives the return value. Next, Enter and the initial
            // call do not act on it.
            return f_Action_Etape(_intEtapeSuivante);
        }

        /// <summary>
        /// Passe à l'étape précédente
        /// </summary>
        private bool f_Etape_Precedente()
        {

            // Walks down from the remembered step to an active one. Example on the database path
            // with a new planning: at step 7 the remembered step is 5, so Back shows 5 and
            // remembers 4. Back again shows 4 and remembers 3. A third Back passes inactive steps
            // 3 and 2 and shows step 1. No validation runs when going back.
            while (!this.f_Etape_Active(_intEtapePrecedente))
            {
                _intEtapePrecedente = _intEtapePrecedente - 1;
            }

            this.f_Affiche_Panel_Etape(_intEtapePrecedente);
            this.f_Affiche_Titre_Etape(_intEtapePrecedente);
            this.f_Positionne_Bouton_Etape(_intEtapePrecedente);
            // The step just shown becomes current, and the one below becomes the next Back target;
            // the loop skips it later if it is inactive.
            _intEtapeCourante = _intEtapePrecedente;
            _intEtapePrecedente = _intEtapePrecedente - 1;
            // Entering a step again re-runs its action. f_Action_Etape_4 returns early on later
            // visits, but f_Action_Etape_5 resets the choice to a new planning every time.
            return this.f_Action_Etape(_intEtapeCourante);

        }

        /// <summary>
        /// Converts 1-based step numbers to list indexes. The range checks let step 0 pass without
        /// hiding or showing anything.
        /// </summary>
        private void f_Affiche_Panel_Etape(int p_intEtape)
        {
            if (_intEtapeCourante > 0 && _intEtapeCourante <= _ctEtapeMaximum)
            {
                _tabPanelEtape[_intEtapeCourante - 1].Visible = false;
            }
            if (p_intEtape > 0 && p_intEtape <= _ctEtapeMaximum)
            {
                _tabPanelEtape[p_intEtape - 1].Visible = true;
            }
            // Focus is set as soon as the panel appears; the button handlers set it again after
            // the step change.
            f_Etape_Active_Controle(p_intEtape);
        }
        /// <summary>
        /// Met le focus sur le contrôle ayant l'indice de tabulation le plus faible parmis tous les contrôles focusables
        /// </summary>
        /// <param name="p_intEtape"></param>
        private void f_Etape_Active_Controle(int p_intEtape)
        {
            // Keeps the first control with the lowest TabIndex among the panel's direct children;
            // nested controls are not searched. The start value 10000 means only controls with a
            // smaller TabIndex can be chosen, and when none exists focus is left unchanged.
            Control oControle = null;
            int intControlTabIndex = 10000;
            if (p_intEtape <= _ctEtapeMaximum)
            {
                foreach (Control ocontrole0 in _tabPanelEtape[p_intEtape - 1].Controls)
                {
                    if (intControlTabIndex > ocontrole0.TabIndex)
                    {
                        oControle = ocontrole0;
                        intControlTabIndex = ocontrole0.TabIndex;
                    }
                }
                if (oControle != null)
                {
                    oControle.Focus();
                }
            }

        }

        /// <summary>Vérifie que le panel courant contient plusieurs champs de saisie</summary>
        private bool f_PanelCourant_contient_plusieurs_champs()
        {
            // Counts the enabled, non-read-only VSTextBox children of the current panel. Two or
            // more make Enter move between fields instead of advancing; the password step, with
            // its two boxes, is one such panel.
            int intNbChamp = 0;
            foreach (Control oControl in _tabPanelEtape[_intEtapeCourante - 1].Controls)
            {
                if (object.Equals(oControl.GetType(), typeof(VSTextBox)))
                {
                    if ((((VSTextBox)oControl).ReadOnly == false) && (oControl.Enabled == true))
                    {
                        intNbChamp = intNbChamp + 1;
                    }
                }
            }
            return intNbChamp > 1;
        }

        /// <summary>
        /// Sets the common header for a step. Step 5's title depends on whether the local or the
        /// remote computer was chosen in step 4.
        /// </summary>
        private void f_Affiche_Titre_Etape(int p_intEtape)
        {
            if (p_intEtape > 0 && p_intEtape <= _ctEtapeMaximum)
            {
                switch (p_intEtape)
                {
                    case 1:
                        lbl_Titre_Etape.Text = _obag.Local.GetText(Asy.Id_Res, "_#1915", "Sélection du type de média à enregistrer");
                        break;
                    case 2:
                        lbl_Titre_Etape.Text = _obag.Local.GetText(Asy.Id_Res, "_#1916", "Enregistrement du planning dans un fichier d'export ");
                        break;
                    case 3:
                        lbl_Titre_Etape.Text = _obag.Local.GetText(Asy.Id_Res, "_#1917", "Enregistrement du planning dans un fichier modèle");
                        break;
                    case 4:
                        lbl_Titre_Etape.Text = _obag.Local.GetText(Asy.Id_Res, "_#1972", "Sélection de l'ordinateur hôte");
                        break;
                    case 5:
                        if (rdo_local.Checked == true)
                        {
                            lbl_Titre_Etape.Text = _obag.Local.GetText(Asy.Id_Res, "_#1918", "Enregistrement du planning sur l'ordinateur local");
                        }
                        else
                        {
                            lbl_Titre_Etape.Text = _obag.Local.GetText(Asy.Id_Res, "_#3739", "Enregistrement du planning sur un ordinateur distant");
                        }
                        break;
                    case 6:
                        lbl_Titre_Etape.Text = _obag.Local.GetText(Asy.Id_Res, "_#1919", "Sélection du planning à écraser");
                        break;
                    case 7:
                        lbl_Titre_Etape.Text = _obag.Local.GetText(Asy.Id_Res, "_#1869", "Saisie du nom du planning");
                        break;
                    case 8:
                        lbl_Titre_Etape.Text = _obag.Local.GetText(Asy.Id_Res, "_#1870", "Saisie du mot de passe de l'administrateur");
                        break;
                    case 9:
                        lbl_Titre_Etape.Text = _obag.Local.GetText(Asy.Id_Res, "_#1920", "Confirmation de l'enregistrement du planning");
                        break;
                    case 10:
                        lbl_Titre_Etape.Text = _obag.Local.GetText(Asy.Id_Res, "_#1921", "Enregistrement en cours…");
                        break;
                }
            }
        }

        /// <summary>
        /// Back is hidden on step 1. The last step hides Next and turns Cancel into Finish. Every
        /// step change also hides the error picture that step 7 or 10 may have shown.
        /// </summary>
        private void f_Positionne_Bouton_Etape(int p_intEtape)
        {

            if (p_intEtape == 1)
            {
                btnPrecedent.Visible = false;
            }
            else
            {
                btnPrecedent.Visible = true; // Bouton précédent actif
            }
            pic_Erreur.Visible = false;
            // The last step displays the outcome, so only Cancel/Finish remains and it receives
            // the focus.
            if (p_intEtape == _ctEtapeMaximum)
            {
                // on est sur l'étape de confirmation
                btnSuivant.Visible = false;
                btnAnnuler.Focus();
                btnAnnuler.Text = _obag.Local.GetText(Asy.Id_Res, "_#1058", "Terminer");
            }
            else
            {
                // On est sur une étape différente de la confirmation
                btnSuivant.Visible = true; // Boutton suivant est actif
                // Leaving the last step through Back restores the Cancel caption.
                btnAnnuler.Text = _obag.Local.GetText(Asy.Id_Res, "_#0681", "Annuler");
            }
        }
        #endregion
        #region Function de gestion d'étape
        /// <summary>
        /// Actions à réaliser lorsque l'on quitte l'onglet p_intEtape.
        /// Si l'une des actions échoue alors le changement d'onglet échoue.
        /// </summary>
        /// <param name="p_intEtape">étape à contrôler</param>
        /// <returns>
        /// True : si changement d'étape autorisé
        /// False : si changement d'étape bloqué
        /// </returns>
        private bool f_Controle_Etape(int p_intEtape)
        {
            // Steps outside 1 to 10, such as the initial 0, pass without checks.
            if (p_intEtape <= 0 || p_intEtape > _ctEtapeMaximum)
            {
                return true;
            }
            // Calls the private method named f_Controle_Etape_ followed by the step number, for
            // example f_Controle_Etape_4 for step 4. Renaming, removing or adding parameters to
            // one of these methods makes InvokeMember throw MissingMethodException at runtime
            // rather than fail at compile time.
            object o = this.GetType().InvokeMember("f_Controle_Etape_" + p_intEtape.ToString(), System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, this, new object[0]);
            if (o.GetType() == typeof(bool))
            {
                // A bool result decides the move; any other result type counts as allowed.
                return (bool)o;
            }
            return true;
        }

        /// <summary>
        /// Action à réaliser après être passé à l'onglet p_intEtape.
        /// </summary>
        /// <param name="p_intEtape">Etape à réaliser</param>
        /// <returns>
        /// True : si changement d'étape autorisé
        /// False : si changement d'étape bloqué
        /// </returns>
        private bool f_Action_Etape(int p_intEtape)
        {
            // Same range rule as f_Controle_Etape: steps outside 1 to 10 run no action and report
            // success.
            if (p_intEtape <= 0 || p_intEtape > _ctEtapeMaximum)
            {
                return true;
            }
            // Same name-based dispatch, here to f_Action_Etape_N.
            object o = this.GetType().InvokeMember("f_Action_Etape_" + p_intEtape.ToString(), System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, this, new object[0]);
            if (o.GetType() == typeof(bool))
            {
                if ((bool)o == true)
                {
                    // Only the final step can raise Actualise_Affichage, and only when a database
                    // save set _oclainfo.
                    if (p_intEtape == _ctEtapeMaximum)
                    {
                        if (_oclainfo != null)
                        {
                            if (!_oclainfo.Est_Fichier)
                            {
                                Actualise_Affichage?.Invoke();
                            }
                        }
                    }
                }
                return (bool)o;
            }
            return true;
        }

        /// <summary>
        /// Indique si l'étape de l'assistant est active et doit être pris en charge ou ignoré.
        /// </summary>
        /// <param name="p_intEtape">Etape à contrôler</param>
        /// <returns>
        /// True : l'étape est active
        /// False : l'étape est ignorée
        /// </returns>
        private bool f_Etape_Active(int p_intEtape)
        {
            // Decides visibility from the step 1 option and the overwrite flag. Export: steps 1,
            // 2, 10. Template: 1, 3, 10. New database: 1, 4, 5, 7, 8, 9, 10. Overwrite: 1, 4, 5,
            // 6, 9, 10. Steps without a case, including 1 and 10, are always active.
            switch (p_intEtape)
            {
                case 2:
                    if (rdo_Option_Base.Checked || rdo_Option_Export_MDPL.Checked) return false;
                    break;
                case 3:
                    if (rdo_Option_Base.Checked || rdo_Option_Export_DPL.Checked) return false;
                    break;
                case 4:
                    if (rdo_Option_Export_MDPL.Checked || rdo_Option_Export_DPL.Checked) return false;
                    break;
                case 5:
                    if (rdo_Option_Base.Checked == false) return false;
                    break;
                case 6:
                    // Step 6 exists only after step 5 validated the overwrite choice.
                    if (_blnEcraserBase == false) return false;
                    break;
                case 7:
                    if ((rdo_Option_Base.Checked == false && rdo_Option_Export_MDPL.Checked) || rdo_Option_Export_DPL.Checked) return false;
                    // An overwrite keeps the target database's name and users, so naming and
                    // password entry are skipped.
                    if (_blnEcraserBase == true) return false;
                    break;
                case 8:
                    if (rdo_Option_Export_MDPL.Checked || rdo_Option_Export_DPL.Checked) return false;
                    if (_blnEcraserBase == true) return false;
                    break;
                case 9:
                    // The confirmation step belongs only to the database path.
                    if (rdo_Option_Export_MDPL.Checked || rdo_Option_Export_DPL.Checked) return false;
                    break;
            }
            return true;
        }
        #endregion

        #region Controleur sur les étapes

        /// <summary>
        /// Leaving step 1 needs no check. The f_Controle_Etape_N methods are found by name at
        /// runtime, so each must keep its exact name and its parameterless bool signature.
        /// </summary>
        [System.Reflection.Obfuscation(Exclude = true)]
        private bool f_Controle_Etape_1()
        {

            return true;
        }
        /// <summary>
        /// Validates the export path. It must be non-empty after trimming and a valid path per
        /// Divers.Valide_Chemin, and if the file exists the user must agree to replace it. The
        /// browse dialog disables its own overwrite prompt, so this is the only confirmation.
        /// </summary>
        [System.Reflection.Obfuscation(Exclude = true)]
        private bool f_Controle_Etape_2()
        {

            if (txt_Fichier_Export_Etape_2.BoxText.Trim().Length == 0)
            {
                MessageBox.Show(this, _obag.Local.GetText(Asy.Id_Res, "_#1922", "Vous devez saisir un emplacement de sauvegarde."), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            if (CalreVo.Tools.Divers.Valide_Chemin(txt_Fichier_Export_Etape_2.BoxText) == false)
            {
                MessageBox.Show(this, _obag.Local.GetText(Asy.Id_Res, "_#1923", "Le nom du fichier n'est pas correct, il contient des caractères interdits."), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // Answering No keeps the user on step 2 so another path can be entered.
            if (System.IO.File.Exists(txt_Fichier_Export_Etape_2.BoxText) == true)
            {
                if (MessageBox.Show(this, _obag.Local.GetText(Asy.Id_Res, "_#1924", "Le fichier existe déjà, voulez-vous le remplacer ?"), _obag.Local.GetText(Asy.Id_Res, "_#1925", "Le fichier existe déjà."), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                return true;
            }

        }

        /// <summary>
        /// Same checks as step 2, applied to the template path in the step 3 box.
        /// </summary>
        [System.Reflection.Obfuscation(Exclude = true)]
        private bool f_Controle_Etape_3()
        {

            if (txt_Fichier_Export_Etape_3.BoxText.Trim().Length == 0)
            {
                MessageBox.Show(this, _obag.Local.GetText(Asy.Id_Res, "_#1922", "Vous devez saisir un emplacement de sauvegarde."), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            if (CalreVo.Tools.Divers.Valide_Chemin(txt_Fichier_Export_Etape_3.BoxText) == false)
            {
                MessageBox.Show(this, _obag.Local.GetText(Asy.Id_Res, "_#1923", "Le nom du fichier n'est pas correct, il contient des caractères interdits."), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            if (System.IO.File.Exists(txt_Fichier_Export_Etape_3.BoxText) == true)
            {
                if (MessageBox.Show(this, _obag.Local.GetText(Asy.Id_Res, "_#1924", "Le fichier existe déjà, voulez-vous le remplacer ?"), _obag.Local.GetText(Asy.Id_Res, "_#1925", "Le fichier existe déjà."), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                return true;
            }


        }

        /// <summary>
        /// Validates the host choice and records _strNomServeur. It then tests the instance through
        /// its master database, keeps the list of planning databases for step 5 and reads whether
        /// an admin password exists. Every failure keeps the user on step 4 and restores the
        /// default cursor.
        /// </summary>
        [System.Reflection.Obfuscation(Exclude = true)]
        private bool f_Controle_Etape_4()
        {
            var oSQLServeurVSW = new claInstanceSQLSERVER();
            string strNomServeurSelectionne = cbo_ListeServeur.Text;
            // Cleared first so a refused validation never leaves a server from an earlier attempt.
            _strNomServeur = "";
            if ((cbo_ListeServeur.SelectedItem != null) && (rdo_distant.Checked == true))
            {
                // If the user edited the combo text after picking an entry, the entry's display no
                // longer matches. Clearing the selection makes the typed name the one used; the
                // text is restored because changing SelectedIndex changes Text.
                if (System.Globalization.CultureInfo.CurrentCulture.CompareInfo.Compare(((cboItem)cbo_ListeServeur.SelectedItem).Affichage ?? "", cbo_ListeServeur.Text ?? "", System.Globalization.CompareOptions.IgnoreKanaType | System.Globalization.CompareOptions.IgnoreCase | System.Globalization.CompareOptions.IgnoreWidth) != 0)
                {
                    cbo_ListeServeur.SelectedIndex = -1;
                    cbo_ListeServeur.Text = strNomServeurSelectionne;
                }
            }

            // Uri.CheckHostName returns Unknown for text that is neither a host name nor an IP
            // address, such as a name with a space. The selected value is tested before the entry
            // is refused.
            if (rdo_distant.Checked == true && (System.Uri.CheckHostName(cbo_ListeServeur.Text) == UriHostNameType.Unknown))
            {
                if (cbo_ListeServeur.SelectedValue == null || System.Uri.CheckHostName((string)cbo_ListeServeur.SelectedValue) == UriHostNameType.Unknown)
                {
                    MessageBox.Show(this, _obag.Local.GetText(Asy.Id_Res, "_#1986", "Le nom de poste ou l'adresse IP saisie n'est pas correct"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }

            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            if (rdo_local.Checked == true)
            {
                // The local option always uses this machine's name, whatever the combo holds.
                _strNomServeur = System.Environment.MachineName;
            }
            else if (rdo_distant.Checked == true)
            {
                // Remote option: the selected entry's value, or the typed text when nothing is
                // selected.
                _strNomServeur = (string)cbo_ListeServeur.SelectedValue;
                if (cbo_ListeServeur.SelectedValue == null)
                {
                    try
                    {
                        _strNomServeur = cbo_ListeServeur.Text;
                    }
                    catch (Exception)
                    {
                        this.Cursor = System.Windows.Forms.Cursors.Default;
                        return false;
                    }

                }
            }

            oSQLServeurVSW.NomServeur = _strNomServeur;
            // Every connection in this form targets the instance named SQLEXPRESS_VSW on the
            // chosen machine.
            oSQLServeurVSW.NomInstance = "SQLEXPRESS_VSW";
            oSQLServeurVSW.Id = 0;


            // Connects to the master database only to test the server and collect its planning
            // databases.
            var odlg_Database = new claDataBasePlanning(new claFileInfo { HostName = oSQLServeurVSW.Serveur_Instance, FilePath = "Master" });
            if (odlg_Database.Test_Serveur() == false)
            {
                // Both the error and its stack trace go to the journal before the user sees the
                // error text.
                _obag.AjouterJournalEtTrace(odlg_Database.ErrorMsg + " (frmDialogAssistantEnregistrer.f_Controle_Etape_4)", 0);
                _obag.AjouterJournalEtTrace("StackTrace : " + odlg_Database.StackTrace, 0);
                MessageBox.Show(this, _obag.Local.GetText(Asy.Id_Res, "_#1987", "La connexion au serveur a échoué.") + Environment.NewLine + odlg_Database.ErrorMsg, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Cursor = System.Windows.Forms.Cursors.Default;
                return false;
            }
            _Bases = odlg_Database.collectionBases;
            // Blocks only when the admin password cannot be read; an unreachable master database
            // returns true with the flag cleared.
            if (this.Admin_Controler_Mot_Passe_Base_Master() == false)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                return false;
            }
            // A remote save requires an admin password defined on that server. Local saves
            // continue without one, and step 5 then disables overwrite.
            if (_blnExiste_Admin_Password == false && rdo_distant.Checked == true)
            {
                MessageBox.Show(this, _obag.Local.GetText(Asy.Id_Res, "_#3740", "Veuillez définir le mot de passe d'administration des bases sur l'ordinateur %1.", _strNomServeur), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Cursor = System.Windows.Forms.Cursors.Default;
                return false;
            }
            this.Cursor = System.Windows.Forms.Cursors.Default;
            return true;
        }

        /// <summary>
        /// Decides between a new planning and an overwrite. Remote saves and overwrites require the
        /// server's admin login, with up to three attempts. An overwrite also fills the database
        /// list for step 6.
        /// </summary>
        [System.Reflection.Obfuscation(Exclude = true)]
        private bool f_Controle_Etape_5()
        {


            // Controle du login/mot de passe si l'utilisateur est "admin"
            _blnEcraserBase = false;
            if (rdo_distant.Checked == true || rdo_Base_Ecraser.Checked == true)
            {
                if (Admin_Saisie_LoginPassword() == false)
                {
                    // A refused or cancelled login sends the wizard back to step 4 before
                    // reporting failure, so the Next that triggered the check leaves step 4
                    // displayed.
                    f_Etape_Precedente();
                    this.f_Etape_Active_Controle(_intEtapeCourante);
                    return false;
                }
            }
            if (rdo_Base_Ecraser.Checked)
            {
                // The list is unbound before it is checked and rebound, so databases from a
                // previously tested server never remain.
                cbo_ListeBases.DataSource = null;
                // Overwrite is impossible on a server that has no planning database; the user
                // stays on step 5.
                if (_Bases.ListeBases.Count == 0)
                {
                    MessageBox.Show(this, _obag.Local.GetText(Asy.Id_Res, "_#1927", "Le serveur ne contient aucune base Direct Planning."), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                    return false;
                }
                cbo_ListeBases.ValueMember = "Id";
                cbo_ListeBases.DisplayMember = "Numero_Description_Base";
                cbo_ListeBases.DataSource = _Bases.ListeBases;
                // The first database is preselected; the selection handler copies its name into
                // _strNomBase and its description into the name box.
                cbo_ListeBases.SelectedValue = _Bases.ListeBases[0].Id;
                // Set last, only once the list holds at least one database, so step 6 always has a
                // choice.
                _blnEcraserBase = true;
            }
            return true;

        }

        /// <summary>
        /// Asks for explicit confirmation before overwriting, naming the selected planning and, for
        /// a remote save, the server. With nothing selected the step is blocked without a message.
        /// </summary>
        [System.Reflection.Obfuscation(Exclude = true)]
        private bool f_Controle_Etape_6()
        {
            string strTitreMessage = _obag.Local.GetText(Asy.Id_Res, "_#1928", "Confirmation de l'écrasement d'un planning");
            if (cbo_ListeBases.SelectedItem == null) return false;
            string strMessage;
            if (rdo_local.Checked)
            {
                strMessage = _obag.Local.GetText(Asy.Id_Res, "_#1929", "Etes-vous sûr de vouloir écraser de manière définitive le planning %1 sur cet ordinateur ?", ((claBaseSQLSERVER)cbo_ListeBases.SelectedItem).Numero_Description_Base);
            }
            else
            {
                strMessage = _obag.Local.GetText(Asy.Id_Res, "_#3741", "Etes-vous sûr de vouloir écraser de manière définitive le planning %1 sur l'ordinateur %2 ?", ((claBaseSQLSERVER)cbo_ListeBases.SelectedItem).Numero_Description_Base, _strNomServeur);
            }
            if (MessageBox.Show(this, strMessage, strTitreMessage, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return false;
            }
            return true;

        }

        /// <summary>
        /// Validates the planning name. It must be non-empty, hold at most 250 characters after
        /// trimming, and be accepted by Divers.Valide_Fichier.
        /// </summary>
        [System.Reflection.Obfuscation(Exclude = true)]
        private bool f_Controle_Etape_7()
        {

            if (txt_Nom_Planning.BoxText.Trim().Length == 0)
            {
                MessageBox.Show(this, _obag.Local.GetText(Asy.Id_Res, "_#1874", "Vous devez saisir un nom pour ce planning."), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            if (txt_Nom_Planning.BoxText.Trim().Length > 250)
            {
                MessageBox.Show(this, _obag.Local.GetText(Asy.Id_Res, "_#1875", "Le nom saisi est trop long."), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // For the error text, the framework's invalid file-name characters are listed without
            // control characters, which could not be displayed.
            char[] arrayFileNameInvalidChars = System.IO.Path.GetInvalidFileNameChars();
            string strFileNameInvalidChars = string.Empty;
            foreach (char c in arrayFileNameInvalidChars)
            {
                if (char.IsControl(c) == false)
                {
                    strFileNameInvalidChars = strFileNameInvalidChars + c.ToString();
                }
            }
            if (Divers.Valide_Fichier(txt_Nom_Planning.BoxText) == false)
            {
                MessageBox.Show(this, _obag.Local.GetText(Asy.Id_Res, "_#1930", "Le nom saisi contient des caractères non autorisés.%/") + strFileNameInvalidChars, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;

        }

        /// <summary>
        /// Requires at least 3 characters and a matching confirmation. The comparison ignores case,
        /// so Secret and SECRET count as matching, and the first box's text is the one stored.
        /// </summary>
        [System.Reflection.Obfuscation(Exclude = true)]
        private bool f_Controle_Etape_8()
        {
            int intMdpLength = 3;

            // Length is measured without trimming, so spaces count toward the minimum.
            if (txt_Definir_Pwd.BoxText.Length < intMdpLength)
            {
                MessageBox.Show(this, _obag.Local.GetText(Asy.Id_Res, "_#1931", "Le mot de passe doit comporter au moins de 3 caractères."), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (System.Globalization.CultureInfo.CurrentCulture.CompareInfo.Compare(txt_Definir_Pwd.BoxText ?? "", txt_Confirmer_Pwd.BoxText ?? "", System.Globalization.CompareOptions.IgnoreKanaType | System.Globalization.CompareOptions.IgnoreCase | System.Globalization.CompareOptions.IgnoreWidth) != 0)
            {
                MessageBox.Show(this, _obag.Local.GetText(Asy.Id_Res, "_#1932", "Le mot de passe et sa vérification ne correspondent pas."), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;

        }

        [System.Reflection.Obfuscation(Exclude = true)]
        private bool f_Controle_Etape_9()
        {


            return true;
        }
        [System.Reflection.Obfuscation(Exclude = true)]
        private bool f_Controle_Etape_10()
        {


            return true;
        }
        #endregion
        #region Action sur les étapes

        /// <summary>
        /// Entering step 1 clears the overwrite flag, so choosing an export after a database choice
        /// never brings back steps 6 to 8.
        /// </summary>
        [System.Reflection.Obfuscation(Exclude = true)]
        private bool f_Action_Etape_1()
        {
            _blnEcraserBase = false;
            return true;
        }
        [System.Reflection.Obfuscation(Exclude = true)]
        private bool f_Action_Etape_2()
        {

            return true;
        }

        [System.Reflection.Obfuscation(Exclude = true)]
        private bool f_Action_Etape_3()
        {

            return true;
        }

        /// <summary>
        /// Prepares step 4 once per dialog. The last computer from the user settings is proposed in
        /// the combo unless it is localhost, and the local option is selected by default.
        /// </summary>
        [System.Reflection.Obfuscation(Exclude = true)]
        private bool f_Action_Etape_4()
        {
            // Si on a déjà géré l'action (l'utilisateur revient en étape précédente panel4)
            if (_blnActionChoixOrdinateur == true)
            {
                return true;
            }
            // Ne pas proposer le nom de poste local !

            if (!string.IsNullOrEmpty((string)_obag.UserGlobalSettings.Get_Valeur(eUserGlobalSettings.DernierOrdinateurSelectionne)) && (string)_obag.UserGlobalSettings.Get_Valeur(eUserGlobalSettings.DernierOrdinateurSelectionne) != "localhost")
            {
                // Only the combo text is set; the server list itself is loaded on the first
                // drop-down.
                cbo_ListeServeur.Text = (string)_obag.UserGlobalSettings.Get_Valeur(eUserGlobalSettings.DernierOrdinateurSelectionne);
            }

            rdo_local.Checked = true;
            _blnActionChoixOrdinateur = true;
            return true;

        }



        /// <summary>
        /// Adapts step 5's texts to a local or remote save and decides whether overwrite is
        /// offered. Overwrite stays enabled only when the open planning comes from a file whose
        /// recorded type, if any, is the export type. The current user must also have administrator
        /// level, and the server must have an admin password. A new planning is preselected every
        /// time the step is entered.
        /// </summary>
        [System.Reflection.Obfuscation(Exclude = true)]
        private bool f_Action_Etape_5()
        {
            if (rdo_local.Checked)
            {
                lbl_Titre_Etape_8.Text = _obag.Local.GetText(Asy.Id_Res, "_#1907", "Le planning sera enregistré sur cet ordinateur.");
                lbl_Selection_Etape_8.Text = _obag.Local.GetText(Asy.Id_Res, "_#1893", "Que souhaitez-vous faire ?");
                rdo_Base_Nouvelle.Text = _obag.Local.GetText(Asy.Id_Res, "_#1908", "Créer un nouveau planning local.");
                rdo_Base_Ecraser.Text = _obag.Local.GetText(Asy.Id_Res, "_#1909", "Ecraser un planning local existant.(*)");
                lbl_Detail_Etape_8.Text = _obag.Local.GetText(Asy.Id_Res, "_#1910", "(*) Cette option est disponible uniquement si vous avez ouvert un fichier d'export DPL2 en tant que super-utilisateur et si par ailleurs, le mot de passe d'administration des bases locales a été défini.");
            }
            else
            {
                lbl_Titre_Etape_8.Text = _obag.Local.GetText(Asy.Id_Res, "_#3742", "Le planning sera enregistré sur l'ordinateur %1.", _strNomServeur);
                rdo_Base_Nouvelle.Text = _obag.Local.GetText(Asy.Id_Res, "_#3743", "Créer un nouveau planning sur l'ordinateur %1.", _strNomServeur);
                rdo_Base_Ecraser.Text = _obag.Local.GetText(Asy.Id_Res, "_#3744", "Ecraser un planning existant déjà sur l'ordinateur %1. (*)", _strNomServeur);
                lbl_Detail_Etape_8.Text = _obag.Local.GetText(Asy.Id_Res, "_#3745", "(*) Cette option est disponible uniquement si vous avez ouvert un fichier d'export DPL2 en tant que super-utilisateur.");
            }
            // Both options are re-enabled first, so each rule below can only disable overwrite.
            rdo_Base_Nouvelle.Enabled = true;
            rdo_Base_Ecraser.Enabled = true;
            // Disables overwrite for a planning not opened from a file, or from a file whose
            // recorded type differs from the export type, such as a template.
            if (_oPlanning.FileInfo.Est_Fichier == false || (_oPlanning.FichierExport != null
                                                                && System.Globalization.CultureInfo.CurrentCulture.CompareInfo.Compare(_oPlanning.FichierExport.Type_Fichier ?? "", ((int)eDPTypeFichier.ExportDonnees).ToString(), System.Globalization.CompareOptions.IgnoreKanaType | System.Globalization.CompareOptions.IgnoreCase | System.Globalization.CompareOptions.IgnoreWidth) != 0))
            {
                rdo_Base_Ecraser.Enabled = false;
            }

            // Without a logged-in user the access level cannot be tested, so overwrite is
            // disabled.
            if (_oPlanning.Utilisateur_Courant == null)
            {
                rdo_Base_Ecraser.Enabled = false;
            }
            else
            {
                if (_oPlanning.Utilisateur_Courant.Test_Niveau_Acces(eNiveauAccesUtilisateur.eNivAcces_Administrateur) == false)
                {
                    rdo_Base_Ecraser.Enabled = false;
                }
            }

            if (_blnExiste_Admin_Password == false)
            {
                rdo_Base_Ecraser.Enabled = false;
            }

            rdo_Base_Nouvelle.Checked = true;
            return true;

        }

        [System.Reflection.Obfuscation(Exclude = true)]
        private bool f_Action_Etape_6()
        {
            return true;
        }

        /// <summary>
        /// Entering step 7 finds the next free database name on the server and checks the local
        /// service. If the first account yields no name, it retries with the second account. On
        /// failure, the name box and Next stay hidden so the wizard cannot advance, and a missing
        /// local service hides Back too. On success, the original title returns and the name box is
        /// prefilled with the planning description.
        /// </summary>
        [System.Reflection.Obfuscation(Exclude = true)]
        private bool f_Action_Etape_7()
        {

            string strTitre;
            bool blnResultat = false;
            // The original title is kept so it can be restored once the checks succeed.
            strTitre = lbl_Titre_Etape_4.Text;
            lbl_Titre_Etape_4.Text = _obag.Local.GetText(Asy.Id_Res, "_#1933", "Contrôle de l'état du serveur…");
            txt_Nom_Planning.Visible = false;
            // DoEvents repaints the status text before the blocking server calls.
            Application.DoEvents();

            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            // Runs only for new plannings, since step 7 is inactive when overwriting.
            _strNomBase = _oScript.Get_Nom_Prochaine_Base(_strNomServeur);
            if (string.IsNullOrWhiteSpace(_strNomBase))
            {
                _oScript.setNomUtilisateur("user_directplanning", "<DB_PASSWORD>");
                _strNomBase = _oScript.Get_Nom_Prochaine_Base(_strNomServeur);
                if (string.IsNullOrWhiteSpace(_strNomBase))
                {
                    lbl_Titre_Etape.Text = _obag.Local.GetText(Asy.Id_Res, "_#1934", "Enregistrement du planning impossible");
                    lbl_Titre_Etape_4.Text = _obag.Local.GetText(Asy.Id_Res, "_#4025", "La connexion au serveur de base de données n'est pas possible.", Environment.NewLine);
                    lbl_Titre_Etape_4.Height = 120;
                    pic_Erreur.Visible = true;
                    txt_Nom_Planning.Visible = false;
                    btnSuivant.Visible = false;
                    btnPrecedent.Visible = true;
                }
            }

            // For a local save the service must be running, even when a database name was found.
            if (rdo_local.Checked && (claDataBasePlanning.TestServiceIsLaunch() == false))
            {
                lbl_Titre_Etape.Text = _obag.Local.GetText(Asy.Id_Res, "_#1934", "Enregistrement du planning impossible");
                lbl_Titre_Etape_4.Text = _obag.Local.GetText(Asy.Id_Res, "_#1935", "L'environnement technique de votre poste de vous ne permet pas d'enregistrer le planning (instance SQLSERVER_VSW introuvable). %1 Vous devez disposer de la version « DirectPlanning complète » pour enregistrer un planning.", Environment.NewLine);
                lbl_Titre_Etape_4.Height = 120;
                pic_Erreur.Visible = true;
                txt_Nom_Planning.Visible = false;
                btnSuivant.Visible = false;
                btnPrecedent.Visible = false;
            }
            else if (!string.IsNullOrWhiteSpace(_strNomBase))
            {
                lbl_Titre_Etape_4.Text = strTitre;
                // Prefills the name box with the current planning description, which the user may
                // change before leaving the step.
                txt_Nom_Planning.BoxText = (string)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.Information, eSousChapitreSysRegistre_Information.Base, eCleSysRegistre_Information_Base.Description);
            }

            this.Cursor = System.Windows.Forms.Cursors.Default;

            // The name box is shown only when a database name exists, so Enter has no field to act
            // on after a failure.
            txt_Nom_Planning.Visible = !string.IsNullOrWhiteSpace(_strNomBase);
            Application.DoEvents();

            return blnResultat;

        }

        [System.Reflection.Obfuscation(Exclude = true)]
        private bool f_Action_Etape_8()
        {

            return true;
        }

        /// <summary>
        /// Shows the confirmation text for a local or remote creation, naming the server in the
        /// remote case.
        /// </summary>
        [System.Reflection.Obfuscation(Exclude = true)]
        private bool f_Action_Etape_9()
        {

            if (rdo_local.Checked)
            {
                lbl_Titre_Etape_6.Text = _obag.Local.GetText(Asy.Id_Res, "_#1902", "L'assistant dispose de toutes les données nécessaires à la création du planning sur votre ordinateur.");
            }
            else
            {
                lbl_Titre_Etape_6.Text = _obag.Local.GetText(Asy.Id_Res, "_#3746", "L'assistant dispose de toutes les données nécessaires à la création du planning sur l'ordinateur %1.", _strNomServeur);
            }
            return true;

        }

        /// <summary>
        /// Runs the chosen operation on entering the last step. It shows the progress controls,
        /// calls the export, template or database save, then shows success or failure. Back is
        /// hidden during the run and reappears only on failure.
        /// </summary>
        [System.Reflection.Obfuscation(Exclude = true)]
        private bool f_Action_Etape_10()
        {
            btnPrecedent.Visible = false;
            // The Cancel caption returns while the operation runs and changes to Finish only on
            // success; on the last step the button closes without confirmation either way.
            btnAnnuler.Text = _obag.Local.GetText(Asy.Id_Res, "_#0681", "Annuler");
            lbl_Message_Etape_7.Visible = rdo_Option_Base.Checked;
            if (rdo_Option_Base.Checked)
            {
                txt_Nom_Serveur.Visible = true;
                txt_Nom_Base.Visible = true;
                txt_Nom_Serveur.BoxText = _strNomServeur;
                // Builds a descriptor only to format the planning number and description for
                // display, combining _strNomBase with the name typed in step 7.
                var oBasePlanning = new claBaseSQLSERVER(_strNomBase, "directplanning");
                oBasePlanning.Description_Base = txt_Nom_Planning.BoxText;
                txt_Nom_Base.BoxText = oBasePlanning.Numero_Description_Base;
            }
            else
            {
                txt_Nom_Serveur.Visible = false;
                txt_Nom_Base.Visible = false;
            }
            prg_Database.Visible = true;
            lbl_Etape_Progression_Courante.Visible = true;
            lbl_Titre_Etape.Text = _obag.Local.GetText(Asy.Id_Res, "_#1921", "Enregistrement en cours…");
            lbl_Titre_Etape_7.Text = _obag.Local.GetText(Asy.Id_Res, "_#1855", "La création de votre planning est en cours, merci de patienter…");
            // DoEvents paints the progress page before the blocking operation starts.
            Application.DoEvents();

            bool blnResultat;
            // The three options are tested in order, so the database save runs when neither file
            // option is selected.
            if (rdo_Option_Export_DPL.Checked)
            {
                blnResultat = this.f_Export_Fichier_DP2();
            }
            else if (rdo_Option_Export_MDPL.Checked)
            {
                blnResultat = this.f_Export_Fichier_MDP2();
            }
            else
            {
                blnResultat = this.f_Enregistre_Planning();
            }

            if (blnResultat)
            {
                lbl_Titre_Etape.Text = _obag.Local.GetText(Asy.Id_Res, "_#0324", "Enregistrement terminé");
                lbl_Titre_Etape_7.Text = _obag.Local.GetText(Asy.Id_Res, "_#1881", "L'opération s'est déroulée avec succès.");
                btnAnnuler.Text = _obag.Local.GetText(Asy.Id_Res, "_#1058", "Terminer");
                prg_Database.Visible = false;
                lbl_Etape_Progression_Courante.Visible = false;
                // On positionne le nom du fichier à sa nouvelle place
                // en fonction du type de fichier enregistré
                // Dans tous les cas on dois le mettre sur l'onglet de fin
                if (rdo_Option_Export_DPL.Checked)
                {
                    // After success, the path box moves from its step panel into the final panel,
                    // read-only and without its browse button, so the result page shows where the
                    // file was written.
                    this.pnl_Etape2.Controls.Remove(this.txt_Fichier_Export_Etape_2);
                    txt_Fichier_Export_Etape_2.ReadOnly = true;
                    txt_Fichier_Export_Etape_2.RbtnVisible = false;
                    this.pnl_Etape7.Controls.Add(this.txt_Fichier_Export_Etape_2);
                }
                else if (rdo_Option_Export_MDPL.Checked)
                {
                    this.pnl_Etape3.Controls.Remove(this.txt_Fichier_Export_Etape_3);
                    txt_Fichier_Export_Etape_3.ReadOnly = true;
                    txt_Fichier_Export_Etape_3.RbtnVisible = false;
                    this.pnl_Etape7.Controls.Add(this.txt_Fichier_Export_Etape_3);
                }

            }
            else
            {
                pic_Erreur.Visible = true;
                lbl_Message_Etape_7.Visible = false;
                txt_Nom_Serveur.Visible = false;
                txt_Nom_Base.Visible = false;
                prg_Database.Visible = false;
                lbl_Etape_Progression_Courante.Visible = false;
                lbl_Titre_Etape_7.Text = _obag.Local.GetText(Asy.Id_Res, "_#1936", "L'opération s'est terminée en erreur.");
                lbl_Titre_Etape.Text = _obag.Local.GetText(Asy.Id_Res, "_#1937", "Impossible d'enregistrer le planning, suite à une erreur interne");
                btnPrecedent.Visible = true;
            }
            // Read by btnAnnuler_Click to return OK or Cancel.
            _blnEnregistrementReussi = blnResultat;
            return blnResultat;

        }
        /// <summary>
        /// Creates the target database in phases and advances the bar to 1, 2 and 3. It opens
        /// master, creates the database, reconnects to that database to create the structure and,
        /// for a new planning, prepares the admin account. Each failure shows a message and returns
        /// false, after which f_Enregistre_Planning drops the partly created database.
        /// </summary>
        private bool f_Creation_Base()
        {


            var oclaFichierInfo = new claFileInfo();
            lbl_Etape_Progression_Courante.Text = _obag.Local.GetText(Asy.Id_Res, "_#1938", "Connexion au serveur");
            // Server plus instance; for example, machine PC1 gives PC1\SQLEXPRESS_VSW.
            oclaFichierInfo.HostName = _strNomServeur + "\\SQLEXPRESS_VSW";
            oclaFichierInfo.FilePath = "Master";
            claDataBasePlanning odlg_Database = new claDataBasePlanning(oclaFichierInfo);
            if (odlg_Database.Open(false) == false)
            {
                _obag.AjouterJournalEtTrace(odlg_Database.ErrorMsg + " (frmDialogAssistantEnregistrer.f_creation_base 1)", 0);
                MessageBox.Show(this, _obag.Local.GetText(Asy.Id_Res, "_#1939", "Erreur à l'ouverture de la base de données 'master'") + Environment.NewLine + odlg_Database.ErrorMsg, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // The script helper runs its statements on whatever connection it was last given, so
            // it is pointed at master before the creation.
            _oScript.DataConnection = odlg_Database.DataConnection;

            prg_Database.Value = 1;
            lbl_Etape_Progression_Courante.Text = _obag.Local.GetText(Asy.Id_Res, "_#1940", "Création de la base de données");
            Application.DoEvents();

            if (_oScript.Creation_Base(_strNomBase) == false)
            {
                MessageBox.Show(this, _obag.Local.GetText(Asy.Id_Res, "_#1941", "Erreur lors de la création la base de données") + Environment.NewLine + _oScript.LastError, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // The master connection is closed and a new one is opened on the new database, so the
            // structure is created inside it rather than in master.
            odlg_Database.Close();
            oclaFichierInfo.FilePath = _strNomBase;
            odlg_Database = new claDataBasePlanning(oclaFichierInfo);
            if (odlg_Database.Open(false) == false)
            {
                _obag.AjouterJournalEtTrace(odlg_Database.ErrorMsg + " (frmDialogAssistantEnregistrer.f_creation_base 2)", 0);
                MessageBox.Show(this, _obag.Local.GetText(Asy.Id_Res, "_#1942", "Erreur lors de la connexion à la base de données") + Environment.NewLine + odlg_Database.ErrorMsg, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            _oScript.DataConnection = odlg_Database.DataConnection;

            lbl_Etape_Progression_Courante.Text = _obag.Local.GetText(Asy.Id_Res, "_#1943", "Création de la structure de données");
            prg_Database.Value = 2;
            Application.DoEvents();

            // The false argument is passed unchanged to the script helper's structure creation.
            if (_oScript.Creation_Structure(false) == false)
            {
                MessageBox.Show(this, _obag.Local.GetText(Asy.Id_Res, "_#1944", "Erreur lors de la création de la structure de la base") + Environment.NewLine + _oScript.LastError, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // Restée ouverte, la connexion à la nouvelle base en empêcherait la suppression.
            odlg_Database.Close();
            if (_blnEcraserBase)
            {
                // pas de création de User ni de paramêtre utilisée à l'écrasement
            }
            else
            {
                lbl_Etape_Progression_Courante.Text = _obag.Local.GetText(Asy.Id_Res, "_#1886", "Configuration du planning");
                prg_Database.Value = 3;
                Application.DoEvents();


                // A failure here is reported, but the method still returns true and the save
                // continues.
                if (this.f_Creer_Utilisateur() == false)
                {
                    MessageBox.Show(this, _obag.Local.GetText(Asy.Id_Res, "_#1945", "Erreur lors de la création de l'utilisateur principal"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    System.Threading.Thread.Sleep(500);
                }
            }
            // Set again so the bar reads 3 on both the new and the overwrite branch.
            prg_Database.Value = 3;
            System.Threading.Thread.Sleep(500);
            return true;
        }

        /// <summary>
        /// Opens master on the chosen server and asks the script helper to drop the given database.
        /// Failures are logged or returned, never shown.
        /// </summary>
        private bool f_Suppression_Base(string p_strNomBase)
        {
            var odlg_Database = new claDataBasePlanning(new claFileInfo { HostName = _strNomServeur + "\\SQLEXPRESS_VSW", FilePath = "Master" });
            // Ouverture de la base principale MASTER
            if (odlg_Database.Open(false) == false)
            {
                _obag.AjouterJournalEtTrace(odlg_Database.ErrorMsg + " (frmDialogAssistantEnregistrer.f_Suppression_base)", 0);
                return false;
            }

            _oScript.DataConnection = odlg_Database.DataConnection;
            if (_oScript.Suppression_Base(p_strNomBase) == false)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Opens master and renames a database, showing the script error on failure. It moves an
        /// overwritten database to its backup name and, if the save fails, back again.
        /// </summary>
        private bool f_Renommer_Base(string p_strNomBase, string p_strNouveauNomBase)
        {
            var odlg_Database = new claDataBasePlanning(new claFileInfo { HostName = _strNomServeur + "\\SQLEXPRESS_VSW", FilePath = "Master" });
            // Ouverture de la base principale MASTER
            if (odlg_Database.Open(false) == false)
            {
                _obag.AjouterJournalEtTrace(odlg_Database.ErrorMsg + " (frmDialogAssistantEnregistrer.f_renommer_base)", 0);
                return false;
            }

            _oScript.DataConnection = odlg_Database.DataConnection;
            if (_oScript.Renommer_Base(p_strNomBase, p_strNouveauNomBase) == false)
            {
                MessageBox.Show(this, _obag.Local.GetText(Asy.Id_Res, "_#3146", "Erreur lors de la modification la base de données") + Environment.NewLine + _oScript.LastError, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Maps progress codes from a file operation to status texts and repaints. Unknown codes
        /// leave the label unchanged.
        /// </summary>
        private void Etape_Progression(FichierEventArg e)
        {

            switch (e.Valeur)
            {

                case (int)eDPEtapeProgression.eDPEtape1:
                    lbl_Etape_Progression_Courante.Text = _obag.Local.GetText(Asy.Id_Res, "_#1887", "Chargement du fichier principal");
                    break;
                case (int)eDPEtapeProgression.eDPEtape2:
                    lbl_Etape_Progression_Courante.Text = _obag.Local.GetText(Asy.Id_Res, "_#1946", "Sauvegarde du fichier principal");
                    break;
                case (int)eDPEtapeProgression.eDPEtape3001:
                    lbl_Etape_Progression_Courante.Text = _obag.Local.GetText(Asy.Id_Res, "_#1947", "Enregistrement des informations d'entete");
                    break;
                case (int)eDPEtapeProgression.eDPEtape3002:
                    lbl_Etape_Progression_Courante.Text = _obag.Local.GetText(Asy.Id_Res, "_#1948", "Enregistrement des données");
                    break;
                case (int)eDPEtapeProgression.eDPEtape3003:
                    lbl_Etape_Progression_Courante.Text = _obag.Local.GetText(Asy.Id_Res, "_#1949", "Cryptage des informations");
                    break;
                case (int)eDPEtapeProgression.eDPEtape4001:
                    lbl_Etape_Progression_Courante.Text = _obag.Local.GetText(Asy.Id_Res, "_#1888", "Décodage des informations");
                    break;
                case (int)eDPEtapeProgression.eDPEtape4002:
                    lbl_Etape_Progression_Courante.Text = _obag.Local.GetText(Asy.Id_Res, "_#1889", "Chargement de l'entête de fichier");
                    break;
                case (int)eDPEtapeProgression.eDPEtape4003:
                    lbl_Etape_Progression_Courante.Text = _obag.Local.GetText(Asy.Id_Res, "_#1068", "Chargement des données");
                    break;
            }

            Application.DoEvents();
        }

        /// <summary>
        /// Advances the bar by one without passing its maximum; extra increments are ignored.
        /// </summary>
        private void Increment_Progression(FichierEventArg e)
        {
            if (prg_Database.Value < prg_Database.Maximum)
            {
                prg_Database.Value = prg_Database.Value + 1;
            }
        }

        /// <summary>
        /// Resets to 3, the value f_Creation_Base leaves after its three phases.
        /// </summary>
        private void Raz_Progression(FichierEventArg e)
        {
            prg_Database.Value = 3;
        }

        /// <summary>
        /// Reserves the first 3 units for the database phases; for example, 20 reported units give
        /// a maximum of 23.
        /// </summary>
        private void Set_Max_Progression(FichierEventArg e)
        {
            prg_Database.Maximum = 3 + e.Valeur;
        }


        /// <summary>
        /// Writes the admin account, id 0, into the planning's in-memory user table with the box
        /// password encrypted. A missing row is created; an existing one is edited, and the cached
        /// user in Collection_Utilisateur gets the same value. It returns true, or throws when
        /// encryption fails, and writes nothing to a database itself.
        /// </summary>
        private bool f_Creer_Utilisateur()
        {
            dsSysUser.SYS_USERRow ouserRow;
            bool blnNouveau = false; // Permet de savoir si on ajoute un utilisateur ou si on modifie celui existant

            var oCrypto = new CalreVo.Kernel.ClaCryptographie("<CRYPTO_KEY>", "<CRYPTO_IV>");

            // L'utilisateur admin - columnid = 0  est déjà créé dans la tables des utilisateurs.
            // Pas besoin de vérifier qu'il n'existe pas.
            ouserRow = _oPlanning.dsSysUser.SYS_USER.FindByID_USER(0);

            // Au cas où l'utilisateur le plus haut n'existe pas dans la base
            // .. créer un nouveau user id 0 avec ses privileges à 31 (tous les privileges)
            if (ouserRow == null)
            {
                ouserRow = _oPlanning.dsSysUser.SYS_USER.NewSYS_USERRow();
                blnNouveau = true;
            }

            ouserRow.ID_USER = 0;
            ouserRow.FLAG_ACTIF = true;
            ouserRow.NOM = "Administrateur";
            ouserRow.PRENOM = "";
            ouserRow.LOGIN = "admin";
            ouserRow.PASSWORD = txt_Definir_Pwd.BoxText.Trim();
            // 31 has five bits set: 1 + 2 + 4 + 8 + 16.
            ouserRow.PRIVILEGES = 31;
            ouserRow.NIVEAU_ACCES_PLANNING = (short)eNiveauAccesUtilisateur.eNivAcces_Administrateur;
            ouserRow.EMAIL = "";

            // Encrypte le mot de passe
            if (oCrypto.EncrypteChaine(txt_Definir_Pwd.BoxText) == true)
            {
                // The plain value assigned above is replaced by the encrypted one.
                ouserRow.PASSWORD = oCrypto.ChaineEncryptee;
            }
            else
            {
                throw new Exception("Error While Cripting password");
            }

            // A new row must be added to the table; an existing row only needs its edit committed.
            if (blnNouveau)
            {
                _oPlanning.dsSysUser.SYS_USER.AddSYS_USERRow(ouserRow);
            }
            else
            {
                ouserRow.EndEdit();
                // The user collection holds a separate password value, so it is updated too,
                // otherwise the two would disagree.
                if (_oPlanning.Collection_Utilisateur.Find(ouserRow.ID_USER) != null)
                {
                    _oPlanning.Collection_Utilisateur.Find(ouserRow.ID_USER).Password = ouserRow.PASSWORD;
                }
            }
            return true;
        }
        /// <summary>
        /// Ensures the default display mode with id 1 exists. An existing one is kept untouched;
        /// otherwise a row with default scale, markers and grouping is built and handed to the
        /// script helper for creation.
        /// </summary>
        private bool f_Creer_Mode_Affichage_Defaut()
        {
            dsModeAffichage0.MODE_AFFICHAGERow drModeAffichage;

            // Verifie si le mode d' affichage par défaut, existe déjà
            drModeAffichage = _oPlanning.dsModeAffichage.MODE_AFFICHAGE.FindByID_MODE_AFFICHAGE(1);
            if (drModeAffichage != null)
            {
                return true;
            }

            // Si pas trouvé l'ajouter dans la DataTable et dans la base de données
            drModeAffichage = _oPlanning.dsModeAffichage.MODE_AFFICHAGE.InitNewRow();
            drModeAffichage.ID_MODE_AFFICHAGE = 1;
            drModeAffichage.LIB_MODE_AFFICHAGE = _obag.Local.GetText(Asy.Id_Res, "_#1950", "Défaut");
            drModeAffichage.NB_LIGNE_PAR_TACHE = 3;
            drModeAffichage.NUM_ECHELLE_TEMPS = 1;
            drModeAffichage.ORDRE = 1;
            drModeAffichage.COEFF_ECHELLE_1 = 22;
            drModeAffichage.RAPPORT_ZOOM_ECHELLE_2 = 2;
            drModeAffichage.RAPPORT_ZOOM_ECHELLE_3 = 3;
            drModeAffichage.RAPPORT_ZOOM_ECHELLE_4 = 2;
            drModeAffichage.RAPPORT_ZOOM_ECHELLE_5 = 2;
            drModeAffichage.FLAG_AFFICHE_MARQUEUR_1 = true;
            drModeAffichage.FLAG_AFFICHE_MARQUEUR_2 = true;
            drModeAffichage.FLAG_AFFICHE_MARQUEUR_3 = true;
            drModeAffichage.FLAG_AFFICHE_MARQUEUR_4 = true;
            drModeAffichage.FLAG_AFFICHE_MARQUEUR_5 = true;
            drModeAffichage.FLAG_AFFICHE_MARQUEUR_6 = true;
            drModeAffichage.FLAG_AFFICHE_MARQUEUR_7 = true;
            drModeAffichage.FLAG_AFFICHE_MARQUEUR_8 = true;
            drModeAffichage.FLAG_AFFICHE_MARQUEUR_9 = true;
            drModeAffichage.FLAG_AFFICHE_MARQUEUR_10 = true;
            drModeAffichage.FLAG_AFFICHE_ALERTE = true;
            // Light grey packed as ARGB: alpha 255 with red, green and blue at 206.
            drModeAffichage.COULEUR_ZONES_INACTIVITE = System.Drawing.Color.FromArgb(206, 206, 206).ToArgb();
            drModeAffichage.FLAG_COULEUR_ZONES_INACTIVITE_DEGRADEE = false;
            drModeAffichage.FLAG_TRI_ASC_GROUPEMENT = true;
            drModeAffichage.FLAG_TRI_ASC_PROJECTION = true;
            drModeAffichage.FLAG_AFFICHE_LIENS_DIRECTS_SEULEMENT = true;
            drModeAffichage.ZONE_LAYER_1_A = "LIB_TACHE";
            drModeAffichage.ZONE_LAYER_2_A = "LIB_ENTITE_1";
            drModeAffichage.ZONE_LAYER_3_A = "LIB_ENTITE_2";
            drModeAffichage.ZONE_COULEUR_LAYER_1 = "ENTITE_1";
            drModeAffichage.ZONE_GROUPEMENT = "RESSOURCE_1";
            drModeAffichage.ZONE_GROUPEMENT_AFFICHAGE = "Machines";
            claDataBasePlanning oclaDataBasePlanning = null;
            // A null database reference is passed by ref to the script helper's creation call.
            return _oScript.Creation_Mode_Affichage(ref oclaDataBasePlanning, drModeAffichage);
        }
        /// <summary>
        /// Checks the chosen server's master database for a defined admin password and always ends
        /// the session. An unreachable master database returns true with no password, so only a
        /// failed read blocks step 4.
        /// </summary>
        private bool Admin_Controler_Mot_Passe_Base_Master()
        {
            _blnExiste_Admin_Password = false;
            // Si une connexion à la base Master est ouverte, il semble qu'il faille toujours la fermer pour pouvoir
            // en ouvrir une nouvelle.
            if (this._oAppBaseMaster != null)
            {
                this._oAppBaseMaster.Terminer();
            }

            // Each call builds a fresh session for the current _strNomServeur, so a server change
            // in step 4 is always taken into account.
            this._oAppBaseMaster = new DirectPlanning.AppLayer.claAppBaseMaster(this._obag, this._strNomServeur);

            // Connexion à la base Master
            if (this._oAppBaseMaster.Connexion(false) == false)
            {
                this._oAppBaseMaster = null;
                return true;
            }

            // Lecture du password Admin dans la table des paramêtres de la base Master
            if (this._oAppBaseMaster.Lire_Admin_Password() == false)
            {
                string strTitreMessage = _obag.Local.GetText(Asy.Id_Res, "_#1951", "Connexion");
                MessageBox.Show(this, _oAppBaseMaster.ErrorMsg, strTitreMessage, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this._oAppBaseMaster.Terminer();
                this._oAppBaseMaster = null;
                return false;
            }
            // Copied before the session ends; it is all step 4 and step 5 need from it.
            this._blnExiste_Admin_Password = this._oAppBaseMaster.Existe_Admin_Password;
            this._oAppBaseMaster.Terminer();
            this._oAppBaseMaster = null;
            return true;
        }
        /// <summary>
        /// Opens the master session and reads the admin password state. The session stays open for
        /// the checks in Admin_Ouvrir_Fenetre_Login, so callers must end it. Unlike
        /// Admin_Controler_Mot_Passe_Base_Master, a connection failure is shown and blocks.
        /// </summary>
        private bool Admin_Connexion_Base_Master()
        {
            _blnExiste_Admin_Password = false;
            // Si une connexion à la base Master est ouverte, il semble qu'il faille toujours la fermer pour pouvoir
            // en ouvrir une nouvelle.
            if (this._oAppBaseMaster != null)
            {
                this._oAppBaseMaster.Terminer();
            }

            this._oAppBaseMaster = new DirectPlanning.AppLayer.claAppBaseMaster(this._obag, this._strNomServeur);

            string strTitreMessage;
            // Connexion à la base Master
            // Si la base n'existe pas il sera affiché un message "Le serveur spécifié fonctionne
            // mais la base de données correspondant au planning est manquante."
            if (this._oAppBaseMaster.Connexion(false) == false)
            {
                strTitreMessage = _obag.Local.GetText(Asy.Id_Res, "_#1951", "Connexion");
                MessageBox.Show(this, _oAppBaseMaster.ErrorMsg, strTitreMessage, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this._oAppBaseMaster = null;
                return false;
            }

            // Lecture du password Admin dans la table des paramêtres de la base Master
            if (this._oAppBaseMaster.Lire_Admin_Password() == false)
            {
                strTitreMessage = _obag.Local.GetText(Asy.Id_Res, "_#1951", "Connexion");
                MessageBox.Show(this, _oAppBaseMaster.ErrorMsg, strTitreMessage, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this._oAppBaseMaster.Terminer();
                this._oAppBaseMaster = null;
                return false;
            }

            this._blnExiste_Admin_Password = this._oAppBaseMaster.Existe_Admin_Password;
            return true;
        }

        /// <summary>
        /// Asks for the admin password until it is valid, the dialog is cancelled, or three wrong
        /// entries occur, then ends the master session. Example: two wrong passwords then a right
        /// one return true; three wrong ones return false.
        /// </summary>
        private bool Admin_Saisie_LoginPassword()
        {
            bool blnContinuer = true;
            short intNombreFoisMdpFaux = 0;
            bool blnResultat = false;
            if (Admin_Connexion_Base_Master() == false)
            {
                return false;
            }
            while (blnContinuer)
            {
                if (Admin_Ouvrir_Fenetre_Login() == true)
                {
                    if (_LoginPasswordValide)
                    {
                        blnResultat = true;
                        blnContinuer = false;
                    }
                    else
                    {
                        intNombreFoisMdpFaux++;
                        // The counter only rises on wrong entries, so the third wrong one ends the
                        // loop.
                        if (intNombreFoisMdpFaux == 3)
                        {
                            blnContinuer = false;
                        }
                    }
                }
                else
                {
                    // Cancelling the dialog ends the loop with the result still false.
                    blnContinuer = false;
                }
            }
            // Ends the session opened by Admin_Connexion_Base_Master on every path after a
            // successful connection.
            _oAppBaseMaster.Terminer();
            _oAppBaseMaster = null;
            return blnResultat;
        }
        /// <summary>
        /// Shows the admin login dialog once and checks the entered password against the open
        /// master session. It returns whether OK was clicked; validity goes to
        /// _LoginPasswordValide.
        /// </summary>
        private bool Admin_Ouvrir_Fenetre_Login()
        {

            var odlgAdmin = new frmAdminLogin(this._obag);
            bool blnClickOK = false;
            // Cleared first so a cancelled dialog never leaves an earlier success in place.
            _LoginPasswordValide = false;
            odlgAdmin.Password = "";
            odlgAdmin.Formulaire_Configurer(eModeSaisie.Ajout);
            if (odlgAdmin.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                blnClickOK = true;
                // Requires the master session opened by Admin_Connexion_Base_Master.
                if (_oAppBaseMaster.Controler_Admin_Password(odlgAdmin.Password) == false)
                {
                    MessageBox.Show(this, _oAppBaseMaster.ErrorMsg, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this._LoginPasswordValide = false;
                }
                else
                {
                    this._LoginPasswordValide = true;
                }
            }
            odlgAdmin.Dispose();

            // DoEvents lets the wizard repaint once the login dialog has gone.
            Application.DoEvents();

            return blnClickOK;

        }

        #endregion
        #region Gestion des boutons

        /// <summary>
        /// Goes to the next step, then focuses the first control of whichever step is now shown.
        /// </summary>
        private void btnSuivant_Click(object sender, EventArgs e)
        {
            f_Etape_Suivante();
            f_Etape_Active_Controle(_intEtapeCourante);
        }

        /// <summary>
        /// Goes back without validating the current step, then focuses the first control of the
        /// step shown.
        /// </summary>
        private void btnPrecedent_Click(object sender, EventArgs e)
        {
            f_Etape_Precedente();
            f_Etape_Active_Controle(_intEtapeCourante);
        }

        /// <summary>
        /// On step 1 the form closes without asking. On the middle steps the user must confirm, and
        /// the result is Cancel. On the last step the button acts as Finish, and the result follows
        /// _blnEnregistrementReussi.
        /// </summary>
        private void btnAnnuler_Click(object sender, EventArgs e)
        {

            string strTitreMessage;
            string strMessage;
            if (_intEtapeCourante != 1)
            {
                strTitreMessage = _obag.Local.GetText(Asy.Id_Res, "_#1952", "Confirmation d'annulation");
                strMessage = _obag.Local.GetText(Asy.Id_Res, "_#1953", "Etes-vous sûr de vouloir annuler l'enregistrement du planning ?");

                if (_intEtapeCourante != _ctEtapeMaximum)
                {
                    if (MessageBox.Show(this, strMessage, strTitreMessage, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                    {
                        this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                    }
                    else
                    {
                        // Answering No leaves the wizard open on the same step.
                        return;
                    }
                }
                else
                {
                    // Le résultat dépend de l'issue de l'enregistrement du planning
                    this.DialogResult = _blnEnregistrementReussi ? System.Windows.Forms.DialogResult.OK : System.Windows.Forms.DialogResult.Cancel;
                }
            }

            Close();
        }
        #endregion
        #endregion



        private void txt_Import_RightButtonClick(object sender, EventArgs e)
        {

        }

        private bool f_SelectionFichierImport()
        {

            // Opens a file picker for .dpl files starting in the Documents folder.
            var op = new OpenFileDialog();
            op.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            op.Filter = "Fichiers DPL (*.dpl) | *.dpl";
            op.RestoreDirectory = true;
            op.ShowDialog(this);
            return true;
        }

        /// <summary>
        /// Script helper progress: one unit per call.
        /// </summary>
        private void _oScript_AddProgression()
        {
            prg_Database.Increment(1);
        }

        private void _oScript_RazProgression()
        {
            // The script helper's reset starts from 0, unlike Raz_Progression, which uses 3.
            prg_Database.Value = 0;
        }

        private void _oScript_SetDescription(ref DataScriptEventArg e)
        {
        }

        private void _oScript_SetMaxValue(ref DataScriptEventArg e)
        {
            // The event value is cast to int to become the bar maximum.
            prg_Database.Maximum = (int)e.Valeur;
        }

        /// <summary>
        /// Subscribes to the script helper's progress events; the Closing handler undoes this
        /// through f_RemoveHandlers_Script.
        /// </summary>
        private void f_AddHandlers_Script()
        {
            if (_oScript != null)
            {
                _oScript.AddProgression += this._oScript_AddProgression;
                _oScript.RazProgression += this._oScript_RazProgression;
                _oScript.SetDescription += this._oScript_SetDescription;
                _oScript.SetMaxValue += this._oScript_SetMaxValue;
            }
        }

        private void f_RemoveHandlers_Script()
        {
            if (_oScript != null)
            {
                _oScript.AddProgression -= this._oScript_AddProgression;
                _oScript.RazProgression -= this._oScript_RazProgression;
                _oScript.SetDescription -= this._oScript_SetDescription;
                _oScript.SetMaxValue -= this._oScript_SetMaxValue;
            }
        }

        private void txt_Import_RightButtonClick_1(object sender, EventArgs e)
        {
            this.f_SelectionFichierImport();
        }

        /// <summary>
        /// Writes the template file. The admin account is temporarily given the password admin
        /// through f_Creer_Utilisateur, so the file carries that account. The box text and the
        /// previous encrypted password are then restored whether or not the save worked. Origin
        /// database and machine stay empty in the header.
        /// </summary>
        private bool f_Export_Fichier_MDP2()
        {

            var odlgFileInfo = new claFileInfo();
            dsSysUser.SYS_USERRow oAdminRow = _oPlanning.dsSysUser.SYS_USER.FindByID_USER(0);
            // Keeps the encrypted value to put back. It is null when no admin row exists, and then
            // the row created below keeps the admin password.
            string strPasswordAdmin = oAdminRow != null ? oAdminRow.PASSWORD : null;
            string strSaisiePwd = txt_Definir_Pwd.BoxText;
            txt_Definir_Pwd.BoxText = "admin";
            this.f_Creer_Utilisateur();

            _oclaExport.Type_Fichier = ((int)eDPTypeFichier.Modele).ToString();
            _oclaExport.Titre_Document = (string)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.Information, eSousChapitreSysRegistre_Information.Base, eCleSysRegistre_Information_Base.Description);
            _oclaExport.Base_Origine = "";
            _oclaExport.Machine_Origine = "";
            _oclaExport.Version_Base = (string)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.Information, eSousChapitreSysRegistre_Information.Base, eCleSysRegistre_Information_Base.Version_Base);
            _oclaExport.Version_Logicielle = Application.ProductVersion;
            _oclaExport.Description = "";
            // Day/month/year with a 24-hour time.
            _oclaExport.Date_Creation_Fichier = DateTime.Now.ToString("dd/MM/yyyy HH:mm");
            bool blnSauvegarde = _oclaExport.Sauvegarde(txt_Fichier_Export_Etape_3.BoxText);
            txt_Definir_Pwd.BoxText = strSaisiePwd;
            // Restored before the result is checked, so a failed save still leaves the user table
            // as it was.
            this.f_Restaurer_Mot_Passe_Admin(strPasswordAdmin);
            if (blnSauvegarde == false)
            {
                MessageBox.Show(this, _obag.Local.GetText(Asy.Id_Res, "_#2939", "La sauvegarde a échouée : %1", _oclaExport.Message_Erreur), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            odlgFileInfo.Est_Fichier = true;
            odlgFileInfo.FilePath = txt_Fichier_Export_Etape_3.BoxText;
            var infoFile = new System.IO.FileInfo(txt_Fichier_Export_Etape_3.BoxText);
            // Remembers the file's folder with a trailing backslash, which Formulaire_Initialiser
            // joins directly with the file name next time.
            _obag.UserGlobalSettings.Set_Valeur(eUserGlobalSettings.RepertoireImportExport, infoFile.Directory.FullName + "\\");
            odlgFileInfo.Nom_Courant = _oclaExport.Titre_Document;

            // The new file is added to the recent documents under the planning description.
            _obag.UserGlobalSettings.AddDocRecent(odlgFileInfo);
            return true;

        }
        /// <summary>
        /// Puts an encrypted password back on admin row 0 and on the cached user. It does nothing
        /// when the row or the value is null.
        /// </summary>
        private void f_Restaurer_Mot_Passe_Admin(string p_strPassword)
        {
            dsSysUser.SYS_USERRow ouserRow = _oPlanning.dsSysUser.SYS_USER.FindByID_USER(0);
            if (ouserRow == null || p_strPassword == null)
            {
                return;
            }
            ouserRow.PASSWORD = p_strPassword;
            ouserRow.EndEdit();
            if (_oPlanning.Collection_Utilisateur.Find(ouserRow.ID_USER) != null)
            {
                _oPlanning.Collection_Utilisateur.Find(ouserRow.ID_USER).Password = p_strPassword;
            }
        }

        /// <summary>
        /// Writes the export file, with the planning's database and host recorded as its origin. On
        /// success, the folder is remembered and the file is added to the recent documents.
        /// </summary>
        private bool f_Export_Fichier_DP2()
        {

            var odlgFileInfo = new claFileInfo();
            f_AddHandlers_Export();

            _oclaExport.Type_Fichier = ((int)eDPTypeFichier.ExportDonnees).ToString();
            _oclaExport.Titre_Document = (string)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.Information, eSousChapitreSysRegistre_Information.Base, eCleSysRegistre_Information_Base.Description);
            _oclaExport.Base_Origine = _oPlanning.FileInfo.DataBaseName;
            _oclaExport.Machine_Origine = _oPlanning.FileInfo.HostName;
            _oclaExport.Version_Base = (string)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.Information, eSousChapitreSysRegistre_Information.Base, eCleSysRegistre_Information_Base.Version_Base);
            _oclaExport.Version_Logicielle = Application.ProductVersion;
            _oclaExport.Description = "";
            _oclaExport.Date_Creation_Fichier = DateTime.Now.ToString("dd/MM/yyyy HH:mm");
            // The path was validated in step 2, including the replace confirmation.
            if (_oclaExport.Sauvegarde(txt_Fichier_Export_Etape_2.BoxText) == false)
            {
                MessageBox.Show(this, _obag.Local.GetText(Asy.Id_Res, "_#2939", "La sauvegarde a échouée : %1", _oclaExport.Message_Erreur), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            odlgFileInfo.Est_Fichier = true;
            odlgFileInfo.FilePath = txt_Fichier_Export_Etape_2.BoxText;
            var infoFile = new System.IO.FileInfo(txt_Fichier_Export_Etape_2.BoxText);
            _obag.UserGlobalSettings.Set_Valeur(eUserGlobalSettings.RepertoireImportExport, infoFile.Directory.FullName + "\\");
            odlgFileInfo.Nom_Courant = _oclaExport.Titre_Document;

            _obag.UserGlobalSettings.AddDocRecent(odlgFileInfo);
            return true;
        }

        /// <summary>
        /// Saves the planning into a database on the chosen server. When overwriting, it first
        /// checks the target is not in use and renames it with _BKP appended. It then creates a
        /// fresh database under the original name, saves into it and drops the backup. Any failure
        /// drops the new database and renames the backup back. Example: overwriting Plan1 keeps
        /// Plan1_BKP until Plan1 is saved.
        /// </summary>
        private bool f_Enregistre_Planning()
        {

            var oFileInfo = new claFileInfo();
            oFileInfo.HostName = _strNomServeur + "\\SQLEXPRESS_VSW";
            oFileInfo.FilePath = _strNomBase;
            oFileInfo.DataBaseName = _strNomBase;
            // Si la base est écrasée alors on la renomme pour la conserver jusqu'à la fin du processus d'écrasement
            if (_blnEcraserBase == true)
            {
                // Le serveur renomme une base qu'une autre fenêtre modifie (elle n'y garde pas de connexion) : son verrou le dit.
                var oAdminBase = new DirectPlanning.AppLayer.claAppAdminBase(_obag) { Serveur = _strNomServeur };
                // When the planning being overwritten is the open document, its own session id is
                // excluded from the in-use check; otherwise 0 is passed.
                if (oAdminBase.En_Cours_Utilisation(_strNomBase, _oPlanning.FileInfo.Meme_Document(oFileInfo) ? _oPlanning.Lock.Id_Session : 0))
                {
                    MessageBox.Show(this, _obag.Local.GetText(Asy.Id_Res, "_#3146", "Erreur lors de la modification la base de données") + Environment.NewLine + oAdminBase.ErrorMsg, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                if (this.f_Renommer_Base(_strNomBase, _strNomBase + "_BKP") == false)
                {
                    return false;
                }
            }

            // Positionne le titre du planning
            if (_blnEcraserBase == false)
            {
                // A new planning gets its name, dates, last owner and product version. An
                // overwrite keeps those registry values.
                oFileInfo.Nom_Courant = txt_Nom_Planning.BoxText;
                _oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.Information, eSousChapitreSysRegistre_Information.Base, eCleSysRegistre_Information_Base.Description, txt_Nom_Planning.BoxText);
                _oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.Information, eSousChapitreSysRegistre_Information.Base, eCleSysRegistre_Information_Base.Date_Creation, DateTime.Now);
                _oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.Information, eSousChapitreSysRegistre_Information.Base, eCleSysRegistre_Information_Base.Date_Derniere_Modification, DateTime.Now);
                if (_oPlanning.Utilisateur_Courant != null)
                {
                    _oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.Information, eSousChapitreSysRegistre_Information.Base, eCleSysRegistre_Information_Base.User_Dernier_Propietaire, _oPlanning.Utilisateur_Courant.Identifiant);
                }
                _oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.Information, eSousChapitreSysRegistre_Information.Base, eCleSysRegistre_Information_Base.Version_Produit, claGlobalInfo.Version_Produit);
            }
            // Written for every save: the database version, an open count reset to 0, and the
            // three do-not-show-again flags cleared.
            _oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.Information, eSousChapitreSysRegistre_Information.Base, eCleSysRegistre_Information_Base.Version_Base, "4.2.0");
            _oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.Information, eSousChapitreSysRegistre_Information.Base, eCleSysRegistre_Information_Base.Nb_Fois_Ouvert, 0);

            _oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.Import, eCleSysRegistre_Import.MessageNePasAfficher, false);
            _oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.Export, eCleSysRegistre_Export.MessageNePasAfficher, false);
            _oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.Backup, eCleSysRegistre_Backup.MessageNePasAfficher, false);


            // Crée la nouvelle base en local ou sur le réseau
            if (this.f_Creation_Base() == false)
            {
                // Drops whatever f_Creation_Base made under the target name; after a rename the
                // original is still kept as _BKP.
                f_Suppression_Base(_strNomBase);
                // on renomme à nouveau l'ancienne base si elle avait été écrasée
                if (_blnEcraserBase)
                {
                    this.f_Renommer_Base(_strNomBase + "_BKP", _strNomBase);
                    return false;
                }
                else
                {
                    return false;
                }
            }

            // Enregistre le planning
            if (_oPlanning.EnregistrerSous(oFileInfo) == false)
            {
                // The new database is dropped before any message, whether the save failed or was
                // cancelled.
                f_Suppression_Base(_strNomBase);
                // Le code de retour n'est pas à -1 il s'agit d'une erreur fonctionnel, sinon c'est une annulation d'où pas de message d'erreur
                if (_oPlanning.CodeRetourSauvegarde != -1)
                {
                    // The planning's error is copied into the script helper so the message reads
                    // it from the same place as the other database errors.
                    _oScript.LastError = _oPlanning.DerniereErreur;
                    MessageBox.Show(this, _obag.Local.GetText(Asy.Id_Res, "_#1954", "Erreur à l'enregistrement de la base de données") + Environment.NewLine + _oScript.LastError, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // on renomme à nouveau l'ancienne base si elle avait été écrasée
                if (_blnEcraserBase)
                {
                    this.f_Renommer_Base(_strNomBase + "_BKP", _strNomBase);
                    return false;
                }
                else
                {
                    return false;
                }
            }


            // Sauvegarde l'emplacement du nouveau document dans le registre
            _obag.UserGlobalSettings.AddDocRecent(oFileInfo);
            // Assigned only on success, which lets f_Action_Etape raise Actualise_Affichage.
            _oclainfo = oFileInfo;
            // Si la base est écrasée alors on la supprimer l'ancienne base _BKP
            if (_blnEcraserBase == true)
            {
                // The backup is dropped only after the new database holds the planning.
                this.f_Suppression_Base(_strNomBase + "_BKP");
            }


            return true;
        }



        /// <summary>
        /// Opens Explorer on the folder of the export path after checking that the path is valid
        /// and its folder exists. An empty box does nothing.
        /// </summary>
        private void txt_Fichier_Export_Etape_2_LeftButtonClick(object sender, EventArgs e)
        {
            string strFileName = txt_Fichier_Export_Etape_2.BoxText;

            if (strFileName.Trim().Length > 0)
            {
                if (Divers.Valide_Chemin(strFileName) == false)
                {
                    System.Windows.Forms.MessageBox.Show(this, _obag.Local.GetText(Asy.Id_Res, "_#1923", "Le nom du fichier n'est pas correct, il contient des caractères interdits."), this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return;
                }
                if (System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(strFileName)) == false)
                {
                    MessageBox.Show(this, _obag.Local.GetText(Asy.Id_Res, "_#1244", "Le répertoire n'existe pas"), this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return;
                }
                System.Diagnostics.Process.Start("explorer.exe", "\"" + System.IO.Path.GetDirectoryName(strFileName) + "\"");
            }
        }

        /// <summary>
        /// Lets the user browse for the export path. The dialog starts from the current folder and
        /// name when the box holds a valid path, adds no extension and skips its own overwrite
        /// prompt. The result always ends in .dpl2; for example, C:\Data\plan.txt becomes
        /// C:\Data\plan.dpl2.
        /// </summary>
        private void txt_Fichier_Export_Etape_2_RightButtonClick(object sender, EventArgs e)
        {
            SaveFileDialog osave = new SaveFileDialog();
            string strFileName = txt_Fichier_Export_Etape_2.BoxText;
            bool blnIsValidPath = Divers.Valide_Chemin(strFileName);

            osave.Filter = _obag.Local.GetText(Asy.Id_Res, "_#1955", "Exports DirectPlanning 4 %1", "(*.dpl2)|*.dpl2");
            osave.Title = _obag.Local.GetText(Asy.Id_Res, "_#1956", "Enregistrer sous");

            if (blnIsValidPath)
            {
                osave.InitialDirectory = System.IO.Path.GetDirectoryName(strFileName);
            }
            osave.AddExtension = false;
            osave.OverwritePrompt = false;
            if (blnIsValidPath)
            {
                osave.FileName = System.IO.Path.GetFileNameWithoutExtension(strFileName);
            }
            if (osave.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                // GetFileNameWithoutExtension drops the last extension and Replace removes a
                // remaining .dpl2, so plan.dpl2.dpl2 becomes plan, then plan.dpl2.
                txt_Fichier_Export_Etape_2.BoxText = System.IO.Path.GetDirectoryName(osave.FileName) + "\\" + System.IO.Path.GetFileNameWithoutExtension(osave.FileName).Replace(".dpl2", "") + ".dpl2";
            }

        }

        /// <summary>
        /// Same as the export variant, for the template path.
        /// </summary>
        private void txt_Fichier_Export_Etape_3_LeftButtonClick(object sender, EventArgs e)
        {
            string strFileName = txt_Fichier_Export_Etape_3.BoxText;

            if (strFileName.Trim().Length > 0)
            {
                if (Divers.Valide_Chemin(strFileName) == false)
                {
                    System.Windows.Forms.MessageBox.Show(this, _obag.Local.GetText(Asy.Id_Res, "_#1923", "Le nom du fichier n'est pas correct, il contient des caractères interdits."), this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return;
                }
                if (System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(strFileName)) == false)
                {
                    MessageBox.Show(this, _obag.Local.GetText(Asy.Id_Res, "_#1244", "Le répertoire n'existe pas"), this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return;
                }
                System.Diagnostics.Process.Start("explorer.exe", "\"" + System.IO.Path.GetDirectoryName(strFileName) + "\"");
            }
        }


        /// <summary>
        /// Template counterpart of the export browse handler; the result always ends in .mdpl2 by
        /// the same name handling.
        /// </summary>
        private void txt_Fichier_Export_Etape_3_RightButtonClick(object sender, EventArgs e)
        {
            SaveFileDialog osave = new SaveFileDialog();
            string strFileName = txt_Fichier_Export_Etape_3.BoxText;
            bool blnIsValidPath = Divers.Valide_Chemin(strFileName);
            osave.Filter = _obag.Local.GetText(Asy.Id_Res, "_#1957", "Modèles DirectPlanning 4 %1", "(*.mdpl2)|*.mdpl2");
            osave.Title = _obag.Local.GetText(Asy.Id_Res, "_#1956", "Enregistrer sous");
            if (blnIsValidPath)
            {
                osave.InitialDirectory = System.IO.Path.GetDirectoryName(strFileName);
            }
            osave.AddExtension = false;
            osave.OverwritePrompt = false;
            if (blnIsValidPath)
            {
                osave.FileName = System.IO.Path.GetFileNameWithoutExtension(strFileName);
            }
            if (osave.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                txt_Fichier_Export_Etape_3.BoxText = System.IO.Path.GetDirectoryName(osave.FileName) + "\\" + System.IO.Path.GetFileNameWithoutExtension(osave.FileName).Replace(".mdpl2", "") + ".mdpl2";
            }
            osave.Dispose();

        }

        /// <summary>
        /// Status texts for the export writer's progress codes: the same codes as
        /// Etape_Progression, with wording for writing files.
        /// </summary>
        private void _oclaExport_Etape_Progression(FichierEventArg e)
        {
            switch (e.Valeur)
            {
                case (int)eDPEtapeProgression.eDPEtape1:
                    lbl_Etape_Progression_Courante.Text = _obag.Local.GetText(Asy.Id_Res, "_#1887", "Chargement du fichier principal");
                    break;
                case (int)eDPEtapeProgression.eDPEtape2:
                    lbl_Etape_Progression_Courante.Text = _obag.Local.GetText(Asy.Id_Res, "_#1958", "Création du fichier principal");
                    break;
                case (int)eDPEtapeProgression.eDPEtape3001:
                    lbl_Etape_Progression_Courante.Text = _obag.Local.GetText(Asy.Id_Res, "_#1959", "Sauvegarde de l'entête du fichier");
                    break;
                case (int)eDPEtapeProgression.eDPEtape3002:
                    lbl_Etape_Progression_Courante.Text = _obag.Local.GetText(Asy.Id_Res, "_#1960", "Sauvegarde des données");
                    break;
                case (int)eDPEtapeProgression.eDPEtape3003:
                    lbl_Etape_Progression_Courante.Text = _obag.Local.GetText(Asy.Id_Res, "_#1961", "Cryptage des données");
                    break;
                case (int)eDPEtapeProgression.eDPEtape4001:
                    lbl_Etape_Progression_Courante.Text = _obag.Local.GetText(Asy.Id_Res, "_#1888", "Décodage des informations");
                    break;
                case (int)eDPEtapeProgression.eDPEtape4002:
                    lbl_Etape_Progression_Courante.Text = _obag.Local.GetText(Asy.Id_Res, "_#1889", "Chargement de l'entête de fichier");
                    break;
                case (int)eDPEtapeProgression.eDPEtape4003:
                    lbl_Etape_Progression_Courante.Text = _obag.Local.GetText(Asy.Id_Res, "_#1068", "Chargement des données");
                    break;
            }
            Application.DoEvents();
        }

        private void _oclaExport_Increment_Progression(FichierEventArg e)
        {
            if (prg_Database.Value < prg_Database.Maximum)
            {
                prg_Database.Value += 1;
            }
        }

        /// <summary>
        /// Unlike Raz_Progression, resets to 0 and takes the reported maximum without the 3-unit
        /// offset.
        /// </summary>
        private void _oclaExport_Raz_Progression(FichierEventArg e)
        {
            prg_Database.Value = 0;
        }
        private void _oclaExport_Set_Max_Progression(FichierEventArg e)
        {
            prg_Database.Maximum = e.Valeur;
        }
        /// <summary>
        /// Subscribes to the export writer's four progress events; f_RemoveHandlers_Export removes
        /// the same four.
        /// </summary>
        private void f_AddHandlers_Export()
        {
            // Raccroche les évènements
            if (_oclaExport != null)
            {
                _oclaExport.Etape_Progression += _oclaExport_Etape_Progression;
                _oclaExport.Increment_Progression += _oclaExport_Increment_Progression;
                _oclaExport.Raz_Progression += _oclaExport_Raz_Progression;
                _oclaExport.Set_Max_Progression += _oclaExport_Set_Max_Progression;
            }
        }
        private void f_RemoveHandlers_Export()
        {
            // Décroche les évènements
            if (_oclaExport != null)
            {
                _oclaExport.Etape_Progression -= _oclaExport_Etape_Progression;
                _oclaExport.Increment_Progression -= _oclaExport_Increment_Progression;
                _oclaExport.Raz_Progression -= _oclaExport_Raz_Progression;
                _oclaExport.Set_Max_Progression -= _oclaExport_Set_Max_Progression;
            }
        }


        /// <summary>
        /// Stores the press point, relative to the title label, as the drag anchor.
        /// </summary>
        private void lbl_Titre_Etape_MouseDown(object sender, MouseEventArgs e)
        {
            _lastPoint = new System.Drawing.Point(e.X, e.Y);
        }

        /// <summary>
        /// While the left button is held, places the window at the label's screen position shifted
        /// by the pointer's movement since the press, so dragging the title moves the window.
        /// </summary>
        private void lbl_Titre_Etape_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.SuspendLayout();
                this.Location = lbl_Titre_Etape.PointToScreen(new System.Drawing.Point(e.X - _lastPoint.X, e.Y - _lastPoint.Y));
                this.ResumeLayout();
            }
        }

        /// <summary>
        /// Repaints the shaped window when it is activated or moved.
        /// </summary>
        private void frmFichiersRecents_Activated(object sender, EventArgs e)
        {
            this.Refresh();
        }

        private void frmFichiersRecents_Move(object sender, EventArgs e)
        {
            this.Refresh();
        }

        /// <summary>
        /// Fills the remote server list on the first drop-down only. It enumerates SQL Server
        /// instances and keeps those named SQLEXPRESS_VSW on other machines. The typed text is
        /// preserved and selected when it matches a found server, ignoring case.
        /// </summary>
        private void cbo_ListeServeur_DropDown(object sender, EventArgs e)
        {
            claCollectionSQLSERVER oCollection;
            string strNomServeur = cbo_ListeServeur.Text;
            bool blnServeurSelectionneTrouve = false;
            if (_blnListeOrdinateursChargee == true)
            {
                return;
            }
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            var olstItems = new List<cboItem>();
            string strTitre = lbl_Titre_Etape10.Text;
            lbl_Titre_Etape10.Text = _obag.Local.GetText(Asy.Id_Res, "_#1993", "Recherche en cours…");
            // DoEvents paints the search message before the enumeration blocks the interface.
            Application.DoEvents();
            oCollection = new claCollectionSQLSERVER();
            cbo_ListeServeur.DataSource = null;
            foreach (claInstanceSQLSERVER o in oCollection.Instances)
            {
                if (System.Globalization.CultureInfo.CurrentCulture.CompareInfo.Compare(o.NomInstance, "SQLEXPRESS_VSW", System.Globalization.CompareOptions.IgnoreKanaType | System.Globalization.CompareOptions.IgnoreCase | System.Globalization.CompareOptions.IgnoreWidth) == 0)
                {
                    // The local machine is excluded because the local option already covers it.
                    if (System.Globalization.CultureInfo.CurrentCulture.CompareInfo.Compare(o.NomServeur ?? "", Environment.MachineName ?? "", System.Globalization.CompareOptions.IgnoreKanaType | System.Globalization.CompareOptions.IgnoreCase | System.Globalization.CompareOptions.IgnoreWidth) != 0) // pas de poste local
                    {
                        olstItems.Add(new cboItem(o.NomServeur, o.NomServeur));
                        if (System.Globalization.CultureInfo.CurrentCulture.CompareInfo.Compare(o.NomServeur ?? "", strNomServeur ?? "", System.Globalization.CompareOptions.IgnoreKanaType | System.Globalization.CompareOptions.IgnoreCase | System.Globalization.CompareOptions.IgnoreWidth) == 0)
                        {
                            blnServeurSelectionneTrouve = true;
                        }
                    }
                }
            }
            lbl_Titre_Etape10.Text = strTitre;
            cbo_ListeServeur.ValueMember = "Valeur";
            cbo_ListeServeur.DisplayMember = "Affichage";
            // Items bind through their Valeur and Affichage members, which f_Controle_Etape_4
            // compares against the typed text.
            cbo_ListeServeur.DataSource = olstItems;
            cbo_ListeServeur.Visible = true;
            _blnListeOrdinateursChargee = true;
            this.Cursor = System.Windows.Forms.Cursors.Default;
            Application.DoEvents();
            // Rebinding changed the text, so the typed name is put back.
            cbo_ListeServeur.Text = strNomServeur;
            if (blnServeurSelectionneTrouve)
            {
                cbo_ListeServeur.SelectedValue = strNomServeur;
            }
        }

        private void rdo_local_CheckedChanged(object sender, EventArgs e)
        {
            // The server list is usable only while the remote option is checked.
            cbo_ListeServeur.Enabled = rdo_distant.Checked;
        }

        /// <summary>
        /// Keeps the overwrite target in _strNomBase and its description in the name box;
        /// f_Enregistre_Planning saves under that name.
        /// </summary>
        private void cbo_ListeBases_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbo_ListeBases.SelectedItem != null)
            {
                _strNomBase = ((claBaseSQLSERVER)cbo_ListeBases.SelectedItem).Nom_Base;
                txt_Nom_Planning.BoxText = ((claBaseSQLSERVER)cbo_ListeBases.SelectedItem).Description_Base;
            }
        }

        /// <summary>
        /// Detaches the progress handlers that Formulaire_Initialiser attached.
        /// </summary>
        private void frmDialogAssistantEnregistrer_Closing(object sender, CancelEventArgs e)
        {
            f_RemoveHandlers_Export();
            f_RemoveHandlers_Script();
        }
    }
}
