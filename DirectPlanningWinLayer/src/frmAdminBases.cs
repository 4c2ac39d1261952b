/*
 * Drives the database administration dialog. Formulaire_Configurer needs to run before the form is
 * used, because it sets _strServeur and, through Bases_Actualiser_Liste, creates the
 * _oAppBaseAdmin instance that every action reads. It asks for a server, opens the master database
 * through claAppBaseMaster to check or create the administration password, and then fills the list
 * of bases. Selecting a base makes Bases_Afficher_Info open that base on the shared
 * claAppAdminBase and update the info panel, the flags and the warnings. The administer, delete,
 * lock, SI-mode and DP-account buttons all act on that same instance.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

using System.Windows.Forms;
using CalreVo.Kernel;
using CalreVo.Tools;
using CalreVo.Controls;
using DirectPlanning.AppLayer;
using DirectPlanning.DataLayer;

using Microsoft.VisualBasic.FileIO;

namespace DirectPlanning.WinLayer
{
	public partial class frmAdminBases : Form
	{
		
		
		
		#region   Variables spécifiques à la MDI
		
		/// <summary>
		/// Shared context passed in by the caller; it supplies localisation, the progress window
		/// and the constructor argument for every dialog and application object created here.
		/// </summary>
		private claBag _oBag;
		
		private CalreVo.Kernel.ClaLocalisation _oLocal;
		
		/// <summary>
		/// Planning currently open in the caller, or null; it is only used to decide whether the
		/// selected base is that open one.
		/// </summary>
		private ClaAppPlanning _oPlanning;
		/// <summary>
		/// Master-database connection, only alive during the login check and the password change;
		/// it is set back to null once those finish.
		/// </summary>
		private claAppBaseMaster _oAppBaseMaster;
		/// <summary>
		/// Replaced by a new instance on each list refresh and on account unlock; the selected base
		/// is opened on it and all base actions go through it.
		/// </summary>
		private claAppAdminBase _oAppBaseAdmin;
		
		/// <summary>
		/// Last password accepted or saved; it pre-fills the login dialog on retries and the
		/// modification dialog.
		/// </summary>
		private string _SaisieLogin_Password = "";
		/// <summary>
		/// Result of the last password check, written by the login dialogs and read by the retry
		/// loop.
		/// </summary>
		private bool _LoginPasswordValide;
		/// <summary>
		/// True when the selected base is the one open in _oPlanning; it disables deletion and the
		/// lock button and is passed to the detail form.
		/// </summary>
		private bool _flag_Base_ouverte;
		/// <summary>
		/// While true, lst_BasesLocales_SelectedIndexChanged skips Bases_Afficher_Info so that
		/// rebinding the list does not reopen bases repeatedly.
		/// </summary>
		private bool _ChargementListeEnCours;
		private bool _FormulaireCharge;
		/// <summary>
		/// Once a failed service test sets this to true, it stays true for the life of the form and
		/// is passed to the server selection dialog.
		/// </summary>
		bool _blnForceServeurDistant;
		/// <summary>
		/// "Localhost" for a local selection, otherwise the chosen host name; it is reused by every
		/// later connection.
		/// </summary>
		string _strServeur;
		
		#endregion
		
		#region Initialisations
		
        /// <summary>
        /// This constructor leaves _oBag and _oLocal unset, so it does not call
        /// Formulaire_Localiser.
        /// </summary>
        public frmAdminBases()
        {
            
            //Cet appel est requis par le concepteur Windows Form.
            InitializeComponent();
            this._blnForceServeurDistant = false;
            Formulaire_Initialiser();
            
        }

        public frmAdminBases(claBag p_oBag, ClaAppPlanning p_oPlanning)
        {
            
            // These fields are assigned before InitializeComponent so that Formulaire_Localiser,
            // called afterwards, can read _oLocal.
            this._oBag = p_oBag;
            this._oLocal = p_oBag.Local;
            this._oPlanning = p_oPlanning;
            this._blnForceServeurDistant = false;
            
            //Cet appel est requis par le concepteur Windows Form.
            InitializeComponent();
            
            Formulaire_Initialiser();
            Formulaire_Localiser();
            
        }
		#endregion
		
		#region "Programmes Public"
		public void Formulaire_Initialiser()
		{
		}
		
		/// <summary>
		/// Replaces the designer captions, including the "xxx" placeholders, with texts fetched
		/// from _oLocal by resource key.
		/// </summary>
		public void Formulaire_Localiser()
		{ 
			this.Text = _oLocal.GetText(Asy.Id_Res, "_#2301", "Administration des bases %1", "DirectPlanning 4");
			tab_Informations.Text = _oLocal.GetText(Asy.Id_Res, "_#2302", "Administration des bases");
			
			Lbl_ListBases.Text = _oLocal.GetText(Asy.Id_Res, "_#2016", "Liste des bases") + " :";
			grp_InfoBase.Text = _oLocal.GetText(Asy.Id_Res, "_#2303", "Informations sur la base");
			grp_ActionBase.Text = _oLocal.GetText(Asy.Id_Res, "_#2304", "Actions sur la base");
			
			txt_NomBase.LabelText = _oLocal.GetText(Asy.Id_Res, "_#2305", "Nom de la base");
			txt_DescriptionBase.LabelText = _oLocal.GetText(Asy.Id_Res, "_#2306", "Description de la base");
			txt_VersionBase.LabelText = _oLocal.GetText(Asy.Id_Res, "_#2307", "Version de la base");
			txt_Verrou.LabelText = _oLocal.GetText(Asy.Id_Res, "_#2308", "Verrou d'accès");
			
			btn_AdminBase.Text = _oLocal.GetText(Asy.Id_Res, "_#2309", "Administrer la base");
			btn_SupprimerBase.Text = _oLocal.GetText(Asy.Id_Res, "_#2310", "Supprimer la base");
			btn_SupprimerVerrou.Text = _oLocal.GetText(Asy.Id_Res, "_#2311", "Supprimer le verrou");
			
			btn_RedefinirMotPasse.Text = _oLocal.GetText(Asy.Id_Res, "_#2312", "Redéfinir le mot de passe d'administration des bases");
			
			btn_Fermer.Text = _oLocal.GetText(Asy.Id_Res, "_#0684", "Fermer");

            btn_ModeSI.Text = _oLocal.GetText(Asy.Id_Res, "_#3905", "Lever le mode protégé");
            btn_UnlockDP.Text = _oLocal.GetText(Asy.Id_Res, "_#4030", "Supprimer le verrouillage du compte DP");
        }
		
		
		
		#endregion
		
		#region  Evènements en surcharge
		
		/// <summary>
		/// The designer sets KeyPreview to true, so Escape reaches the form even when a child
		/// control has focus; assigning DialogResult closes a form shown with ShowDialog.
		/// </summary>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
			    DialogResult = DialogResult.Abort;
			}
		}
		
		#endregion
		
		#region   Methodes publiques
		/// <summary>
		/// Returns false when the server choice or the login is abandoned or fails, so the caller
		/// knows not to show the form.
		/// </summary>
		public bool Formulaire_Configurer()
		{
			SetWaitCursor();
			
			if (! Admin_Controler_LoginPassword(this))
			{
			    return false;
			}
			
			// The list is only loaded once a password has been accepted, since _strServeur is set
			// during that check.
			Bases_Actualiser_Liste();
			lst_BasesLocales.Focus();
			
			_FormulaireCharge = true;
			
			SetDefaultCursor();
			return true;
		}

        private void SetWaitCursor()
        {
            this.Cursor = Cursors.WaitCursor;
        }

        private void SetDefaultCursor()
        {
            this.Cursor = Cursors.Default;
        }

        #endregion

        #region  Fonction de Contrôle
        /// <summary>
        /// Chooses the server, connects to master and then either checks the existing
        /// administration password or asks for a new one. The master connection is closed with
        /// Terminer on every path after a successful Connexion except a connection failure.
        /// </summary>
        private bool Admin_Controler_LoginPassword( System.Windows.Forms.Form p_Parent)
        {
			string wMsg;
			
			frmAdminSelectionServeur oFrm = new frmAdminSelectionServeur(_oBag);
			
			//Initialisations
			_SaisieLogin_Password = "";

			// When the service test fails, the server dialog is configured with the remote choice
			// forced.
			if (!claDataBasePlanning.TestServiceIsLaunch())
            {
                _blnForceServeurDistant = true;
            }
				
			oFrm.Formulaire_Configurer(_blnForceServeurDistant);
			
			// Cancelling the server choice aborts the whole configuration.
			if (oFrm.ShowDialog(p_Parent) == DialogResult.Cancel)
			{
                Cursor = Cursors.Default;
                return false;
			}
			
			// For a local selection HostName keeps the value set by the constructor; for a remote
			// one it becomes the host plus the SQLEXPRESS_VSW instance.
			_oAppBaseMaster = new claAppBaseMaster(_oBag);
			if (!(oFrm.Selection_Local))
			{
			    // A remote selection with no server name is treated like a cancel.
			    if (string.IsNullOrEmpty(oFrm.Serveur))
			    {
                    Cursor = Cursors.Default;
                    return false;
			    }
			        
			    _oAppBaseMaster.HostName = oFrm.Serveur + "\\SQLEXPRESS_VSW";
			    _strServeur = oFrm.Serveur;
				 
			} else {
			    // Local selection: the later admin connections receive "Localhost" as their
			    // server.
			    _strServeur = "Localhost";
			}
			
			//Ouverture de la base MASTER
			if (! _oAppBaseMaster.Connexion(true))
			{
				wMsg = _oLocal.GetText(Asy.Id_Res, "_#1951", "Connexion");
				MessageBox.Show(this, _oAppBaseMaster.ErrorMsg, wMsg, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
			}
			
			//Lecture du mot de passe d'accès aux bases
			if (! _oAppBaseMaster.Lire_Admin_Password())
			{
				wMsg = _oLocal.GetText(Asy.Id_Res, "_#1951", "Connexion");
				MessageBox.Show(this, _oAppBaseMaster.ErrorMsg, wMsg, MessageBoxButtons.OK, MessageBoxIcon.Stop);
				_oAppBaseMaster.Terminer();
                return false;
			}
			
			// If a password already exists the user must type it (up to three attempts); otherwise
			// they are asked to define the first one.
			if (_oAppBaseMaster.Existe_Admin_Password)
			{
				if (! Admin_Saisie_LoginPassword())
				{
					_oAppBaseMaster.Terminer();
                    return false;
				}
			} else {
				if (! Admin_Creer_LoginPassword())
				{
					_oAppBaseMaster.Terminer();
                    return false;
				}
			}

			//Fermeture de la base MASTER
			_oAppBaseMaster.Terminer();
			// Dropping the reference lets Admin_Modifier_LoginPassword build its own fresh master
			// connection later.
			_oAppBaseMaster = null;
			return true;
		}
		
		
		/// <summary>
		/// Loops on the login dialog until the password is valid, the dialog is cancelled, or three
		/// wrong passwords have been entered. For example, wrong, wrong, then right returns true;
		/// three wrong entries return false.
		/// </summary>
		private bool Admin_Saisie_LoginPassword()
		{
			bool flag_Boucle = true;
			short NbEssai = 0;
			bool AdminOK = false;
			
			while (flag_Boucle)
			{
				
				if (Admin_Ouvrir_Fenetre_Login())
				{
					if (_LoginPasswordValide)
					{
						AdminOK = true;
						flag_Boucle = false;
					}
					else
					{
						NbEssai++;
						// The count only rises on a wrong password; a cancel leaves the loop at
						// once through the else branch below.
						if (NbEssai == 3)
						{
							flag_Boucle = false;
						}
					}
				}
				else
				{
					flag_Boucle = false;
				}
			}
			return AdminOK;
		}
		
		/// <summary>
		/// Returns true when the user clicked OK, whatever the password; whether it matched is left
		/// in _LoginPasswordValide for the calling loop.
		/// </summary>
		private bool Admin_Ouvrir_Fenetre_Login()
		{
			DialogResult oRetDialogBox;
			string wTitre;
			
			frmAdminLogin oFrm = new frmAdminLogin(_oBag);
			
			bool flag_retour = false;
			
			_LoginPasswordValide = false;
			
			// On a retry the previously typed password is shown again.
			oFrm.Password = _SaisieLogin_Password;
			oFrm.Formulaire_Configurer(eModeSaisie.Connexion);
			
			oRetDialogBox = oFrm.ShowDialog(this);
			
			if (oRetDialogBox == DialogResult.OK)
			{
				flag_retour = true;
				
				//Mémoirisation du password pour les éventuels retour en arrière ou erreur.
				_SaisieLogin_Password = oFrm.Password;
				
				// The typed password is checked against the one read from master by
				// Lire_Admin_Password.
				if (_oAppBaseMaster.Controler_Admin_Password(oFrm.Password) == false)
				{
					wTitre = _oLocal.GetText(Asy.Id_Res, "_#0184", "Erreur");
					MessageBox.Show(this, _oAppBaseMaster.ErrorMsg, wTitre, MessageBoxButtons.OK, MessageBoxIcon.Stop);
					
					_LoginPasswordValide = false;
				}
				else
				{
					_LoginPasswordValide = true;
				}
			}
			
			// Pumping pending messages after disposing lets the form repaint the area the dialog
			// covered before the next step runs.
			oFrm.Dispose();
			System.Windows.Forms.Application.DoEvents();
			
			return flag_retour;
		}
		
		/// <summary>
		/// Used when master holds no administration password yet; it returns true only if the user
		/// clicked OK and the new password was saved.
		/// </summary>
		private bool Admin_Creer_LoginPassword()
		{
			DialogResult oRetDialogBox;
			string wTitre, wMsg;
			
			frmAdminLogin oFrm = new frmAdminLogin(_oBag);
			
			_LoginPasswordValide = false;
			
			oFrm.Formulaire_Configurer(eModeSaisie.Ajout);
			oRetDialogBox = oFrm.ShowDialog(this);
			
			if (oRetDialogBox == DialogResult.OK)
			{
				if (!_oAppBaseMaster.Sauver_Admin_Password(oFrm.Password))
				{
					wTitre = _oLocal.GetText(Asy.Id_Res, "_#0184", "Erreur");
					MessageBox.Show(this, _oAppBaseMaster.ErrorMsg, wTitre, MessageBoxButtons.OK, MessageBoxIcon.Stop);
					
					_LoginPasswordValide = false;
				}
				else
				{
					_LoginPasswordValide = true;
					wTitre = this.Text;
					wMsg = _oLocal.GetText(Asy.Id_Res, "_#2313", "Le mot de passe a été enregistré aves succès.");
					MessageBox.Show(this, wMsg, wTitre, MessageBoxButtons.OK, MessageBoxIcon.Information);
					
					//Mémoirisation du login et password
					_SaisieLogin_Password = oFrm.Password;
				}
			}
			
			oFrm.Dispose();
			System.Windows.Forms.Application.DoEvents();
			
			return _LoginPasswordValide;
		}
		
		/// <summary>
		/// Opens its own master connection on _strServeur with the SQLEXPRESS_VSW instance
		/// appended, lets the user change the password, saves it, and then closes the connection.
		/// </summary>
		private void Admin_Modifier_LoginPassword()
		{
			DialogResult oRetDialogBox;
			string wTitre, wMsg;
			frmAdminLogin oFrm = new frmAdminLogin(_oBag);
			
			_oAppBaseMaster = new claAppBaseMaster(_oBag);
            _oAppBaseMaster.HostName = _strServeur + "\\SQLEXPRESS_VSW";
            
			//Ouverture de la base MASTER
			if (! _oAppBaseMaster.Connexion(true))
			{
				wTitre = _oLocal.GetText(Asy.Id_Res, "_#1951", "Connexion");
				MessageBox.Show(this, _oAppBaseMaster.ErrorMsg, wTitre, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
			}
			
			// The current password is pre-filled into the modification dialog.
			oFrm.Password = _SaisieLogin_Password;
			oFrm.Formulaire_Configurer(eModeSaisie.Modification);
			
			oRetDialogBox = oFrm.ShowDialog(this);
			
			if (oRetDialogBox == DialogResult.OK)
			{
				//Sauvegarde du mot de passe dans la base de données
				if (! _oAppBaseMaster.Sauver_Admin_Password(oFrm.Password))
				{
					wTitre = _oLocal.GetText(Asy.Id_Res, "_#0184", "Erreur");
					MessageBox.Show(this, _oAppBaseMaster.ErrorMsg, wTitre, MessageBoxButtons.OK, MessageBoxIcon.Stop);
				}
				else
				{
					wTitre = this.Text;
					wMsg = _oLocal.GetText(Asy.Id_Res, "_#2313", "Le mot de passe a été enregistré aves succès.");
					MessageBox.Show(this, wMsg, wTitre, MessageBoxButtons.OK, MessageBoxIcon.Information);
					
					//Mémoirisation du mot de passe
					_SaisieLogin_Password = oFrm.Password;
				}
			}
			
            // Fermeture des fenêtres des fenêtres de saisie du Login et Password
			oFrm.Dispose();
			System.Windows.Forms.Application.DoEvents();
			
			// Fermeture de la base MASTER
			_oAppBaseMaster.Terminer();
			_oAppBaseMaster = null;
		}
		
		/// <summary>
		/// Lifts the lock on the DP user account through a new master connection and reloads the
		/// list on success. The info panel is hidden during the work and only comes back when a
		/// later refresh or selection shows it.
		/// </summary>
		private void Admin_Lever_Verrou_User()
		{
			string wTitre, wMsg;
			
			// informer l'utilisateur que ce traitement peut prendre du temps.
			SetWaitCursor();
			pan_InfoBase.Visible = false;
			System.Windows.Forms.Application.DoEvents();
			
			//Instanciation de l'application BASEADMIN
			_oAppBaseAdmin = new claAppAdminBase(_oBag);
			_oAppBaseAdmin.Serveur = _strServeur;
			
			//Ouverture de la base MASTER
			if (! _oAppBaseAdmin.Ouvrir_Master())
			{
				SetDefaultCursor();
                wTitre = _oLocal.GetText(Asy.Id_Res, "_#1951", "Connexion");
				MessageBox.Show(this, _oAppBaseAdmin.ErrorMsg, wTitre, MessageBoxButtons.OK, MessageBoxIcon.Stop);
			    return;
			}

			//Suppression du verrou
			if (_oAppBaseAdmin.Lever_Lock_UserDP())
			{
				SetDefaultCursor();
                wTitre = _oLocal.GetText(Asy.Id_Res, "_#1951", "Connexion");
				wMsg = _oLocal.GetText(Asy.Id_Res, "_#4032", "Le verrou a été levé avec succès.");
				MessageBox.Show(this, wMsg, wTitre, MessageBoxButtons.OK, MessageBoxIcon.Information);
				
				// The refresh replaces _oAppBaseAdmin again and re-evaluates the lock warnings.
				Bases_Actualiser_Liste();
				lst_BasesLocales.Focus();
			}
			else
			{
                SetDefaultCursor();
				wTitre = _oLocal.GetText(Asy.Id_Res, "_#1951", "Connexion");
				wMsg = _oLocal.GetText(Asy.Id_Res, "_#4033", "Le verrou n'a pas été levé.");
				MessageBox.Show(this, wMsg, wTitre, MessageBoxButtons.OK, MessageBoxIcon.Stop);
			
			}
			System.Windows.Forms.Application.DoEvents();
			
			_ChargementListeEnCours = false;
		}
		
		#endregion
		
		#region Fonctions de gestion des bases
		/// <summary>
		/// Rebuilds the list from a new master connection, keeps the previous selection when that
		/// name is still present, and shows its information. The progress window is stopped on
		/// every exit path.
		/// </summary>
		private void Bases_Actualiser_Liste()
		{
			string NomBase = "";

			// informer l'utilisateur que ce traitement peut prendre du temps.
			SetWaitCursor();
			pan_InfoBase.Visible = false;

			_oBag.Progression.Titre = Text;
			_oBag.Progression.Start();
			_oBag.Progression.ModifierProgression1(0, _oBag.Local.GetText(Asy.Id_Res, "_#2314", "Actualisation de la liste des bases."));
			System.Windows.Forms.Application.DoEvents();

			// The current name is captured before the data source is replaced, because rebinding
			// loses the selection.
			if (lst_BasesLocales.SelectedIndex > -1)
			{
			    NomBase = (string) lst_BasesLocales.SelectedItem;
			}
			
			//Instanciation de l'application ADMINBASE
			_oAppBaseAdmin = new claAppAdminBase(_oBag);
			_oAppBaseAdmin.Serveur = _strServeur;
			
			//Ouverture de la base MASTER
			if (!_oAppBaseAdmin.Ouvrir_Master())
			{
				SetDefaultCursor();
				_oBag.Progression.Stop();
				string wTitre = _oLocal.GetText(Asy.Id_Res, "_#1951", "Connexion");
				string wMsg = _oLocal.GetText(Asy.Id_Res, "_#2315", "La connexion à la base de données a échoué.");
				MessageBox.Show(this, wMsg, wTitre, MessageBoxButtons.OK, MessageBoxIcon.Stop);
			    return;
			}
			
			//Chargement de tous les path de bases et affichage dans la liste
			if (!_oAppBaseAdmin.Fill_Liste_SQLServer_Bases())
			{
                SetDefaultCursor();
                _oBag.Progression.Stop();
                return;
			}
			
			_ChargementListeEnCours = true;
			// Binding raises SelectedIndexChanged; the flag set just above mutes it, and
			// Bases_Afficher_Info is called once explicitly further down.
			lst_BasesLocales.DataSource = _oAppBaseAdmin.ArrayBases;
			
			// essaie de réselectionner la base courante
			if (NomBase.Length > 0 && lst_BasesLocales.Items.Contains(NomBase))
			{
			    lst_BasesLocales.SelectedItem = NomBase;
			}
			else if (lst_BasesLocales.Items.Count > 0)
			{
			    // With no previous selection, or when the previous base is gone, the first entry
			    // is selected.
			    lst_BasesLocales.SelectedIndex = 0;
			}
			else
			{
			    lst_BasesLocales.SelectedIndex = -1;
			}
			
			lst_BasesLocales.Refresh();
			// Called directly because the selection changes above were muted by
			// _ChargementListeEnCours.
			Bases_Afficher_Info();

			SetDefaultCursor();
            _oBag.Progression.Stop();
			System.Windows.Forms.Application.DoEvents();
			_ChargementListeEnCours = false;
		}
		
		/// <summary>
		/// Opens the selected base on _oAppBaseAdmin and fills the text fields, the open-base flag,
		/// the button states and the warnings. With no base, or with no selection, only the DP
		/// account lock check runs.
		/// </summary>
		private void Bases_Afficher_Info()
		{
			//  Affiche les informations de la base sélectionnée
			
			if (_oAppBaseAdmin.ArrayBases.Count == 0 || lst_BasesLocales.SelectedIndex == -1)
			{
			    pan_InfoBase.Visible = false;

			    // Proposer de lever le verrou
			    if (_oAppBaseAdmin.Tester_UserDP_IsLocked("user_directplanning"))
			    {
			        btn_UnlockDP.Visible = true;
			        lbl_Verrou_User_DP.Text = _oBag.Local.GetText(Asy.Id_Res, "_#4034", "Le compte utilisateur Direct Planning est verrouillé.%/Afin d'utiliser Direct Planning vous devez lever ce verrou.");
			        lbl_Verrou_User_DP.BackColor = System.Drawing.Color.FromArgb(255, 117, 117);
			        lbl_Verrou_User_DP.Visible = true;
			    }
			    else
			    {
			        btn_UnlockDP.Visible = false;
			        lbl_Verrou_User_DP.Visible = false;
			    }
			    return;
			}
			
			SetWaitCursor();
			
			//Recherche dans la liste le numéro de la base et positionne le ComboBox
			string NomBase = (string) lst_BasesLocales.SelectedItem;
			// An entry beginning with a bracketed token is turned into a database name. For
			// example, "[12] Planning" gives pos1 = 3, then Substring(1, 2) = "12", then
			// "directplanning12"; an entry without "]" is used unchanged.
			int pos1 = NomBase.IndexOf("]");
			if (pos1 > -1)
			{
			    NomBase = "directplanning" + NomBase.Substring(1, pos1 - 1).Trim();
			}
			
			if (! _oAppBaseAdmin.Ouvrir(NomBase))
			{
				pan_InfoBase.Visible = false;
				SetDefaultCursor();
				MessageBox.Show(this, _oLocal.GetText(Asy.Id_Res, "_#2316", "Erreur dans la connexion sur la base : %1", NomBase), "", MessageBoxButtons.OK, MessageBoxIcon.Stop);
			    return;
			}
			
			//Détection si la base est la base courante et ouverte.
			if ((_oPlanning != null))
			{
				// With a local planning, both sides must be local and their file paths must match.
				// Otherwise, both host names and both file paths must match. All comparisons
				// ignore case, kana type and width, and a null path counts as empty.
				if (_oPlanning.FileInfo.Est_Base_Locale())
                {
                    // Si la base du planning est locale, vérifier si c'est la même base
                    _flag_Base_ouverte = 
                        _oAppBaseAdmin.FileInfo.Est_Base_Locale() &&
                        string.Compare(_oPlanning.FileInfo.FilePath ?? "", _oAppBaseAdmin.FileInfo.FilePath ?? "", CultureInfo.CurrentCulture, CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0;
                }
                else
                {
                    // sinon, si le serveur sur le planning courant est la même machine que le serveur sur la base en admin, 
                    // vérifier si c'est la même base
                    _flag_Base_ouverte =
                        string.Compare(_oPlanning.FileInfo.HostName.ToUpper(), _oAppBaseAdmin.FileInfo.HostName.ToUpper(), CultureInfo.CurrentCulture, CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0 &&
                        string.Compare(_oPlanning.FileInfo.FilePath ?? "", _oAppBaseAdmin.FileInfo.FilePath ?? "", CultureInfo.CurrentCulture, CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0;
                }
			}
			else
			{
			    _flag_Base_ouverte = false;
			}
			
			
			//Afficher les variables en évitant les événements en chaîne
			txt_NomBase.BoxText = NomBase;
			txt_DescriptionBase.BoxText = _oAppBaseAdmin.FileInfo.Nom_Courant;
			txt_VersionBase.BoxText = _oAppBaseAdmin.Version_Base;
			txt_Verrou.BoxText = _oAppBaseAdmin.Lib_Lock;
			
			// The delete box is cleared on every selection, so deleting always needs a fresh tick
			// and a fresh click.
			chk_Supprimer.Checked = false;
			btn_SupprimerBase.Enabled = false;
			
			// The lock can be removed only when the admin layer allows it; the button stays hidden
			// when the base is the one open in the current planning.
			if (_oAppBaseAdmin.SupprLock_Possible)
			{
				txt_Verrou.BoxRoBackColor = Color.FromArgb(255, 117, 117);
				btn_SupprimerVerrou.Visible = ! _flag_Base_ouverte;
			}
			else
			{
				txt_Verrou.BoxRoBackColor = txt_VersionBase.BoxRoBackColor;
				btn_SupprimerVerrou.Visible = false;
			}
			
			//Gestion des boutons
			claVersion version = new claVersion(_oAppBaseAdmin.Version_Base);
			// Administration is enabled only when the base version equals
			// claGlobalInfo.VersionBase exactly; an older or newer base shows the warning label
			// instead.
			btn_AdminBase.Enabled = (version.CompareTo(claGlobalInfo.VersionBase) == 0);
			if (! btn_AdminBase.Enabled)
			{
				lbl_BaseNonAdministrable.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3282", "La version de la base n'est pas compatible avec la version du logiciel%/Veuillez mettre à jour.");
				lbl_BaseNonAdministrable.BackColor = System.Drawing.Color.FromArgb(255, 117, 117);
				lbl_BaseNonAdministrable.Visible = true;
			}
			else
			{
				lbl_BaseNonAdministrable.Visible = false;
			}
			
			//Afficher lever le mode Single User
			if (_oAppBaseAdmin.Tester_ModeSI(_oAppBaseAdmin.FileInfo.DataBaseName) == true)
			{
				// The SI mode of the base is checked through its DataBaseName, and the button is
				// shown only while that mode is detected.
				btn_ModeSI.Visible = true;
                lbl_Acces_SI.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3906", "La base de données est dans un mode d'accès protégé.%/Afin d'utiliser Direct Planning dans de bonnes conditions, vous devez lever ce mode d'accès.");
				lbl_Acces_SI.BackColor = System.Drawing.Color.FromArgb(255, 117, 117);
				lbl_Acces_SI.Visible = true;
			}
			else
			{
				btn_ModeSI.Visible = false;
				lbl_Acces_SI.Visible = false;
			}
			
			//Verifier et proposer de lever le verrou
			if (_oAppBaseAdmin.Tester_UserDP_IsLocked("user_directplanning"))
			{
				btn_UnlockDP.Visible = true;
                lbl_Verrou_User_DP.Text = _oBag.Local.GetText(Asy.Id_Res, "_#4034", "Le compte utilisateur Direct Planning est verrouillé.%/Afin d'utiliser Direct Planning vous devez lever ce verrou.");
                lbl_Verrou_User_DP.BackColor = System.Drawing.Color.FromArgb(255, 117, 117);
                lbl_Verrou_User_DP.Visible = true;
			}
			else
			{
				btn_UnlockDP.Visible = false;
				lbl_Verrou_User_DP.Visible = false;
			}
			
			pan_InfoBase.Visible = true;
			SetDefaultCursor();
		}
		
		/// <summary>
		/// Opens the detail administration form for the selected base and passes it the open-base
		/// flag. When that form has been shown, the panel is then filled again from the current
		/// state.
		/// </summary>
		private void Bases_Administrer()
		{
			string wMsg;
			
			// Double-clicking an empty list or a list with no selection does nothing.
			if (_oAppBaseAdmin.ArrayBases.Count == 0 || lst_BasesLocales.SelectedIndex == -1)
			{
			    return;
			}
			
			// Message d'avertissement pour la base courante
			if (_flag_Base_ouverte)
			{
				wMsg = _oLocal.GetText(Asy.Id_Res, "_#2317", "Attention, vous accédez à l'administration d'une base ouverte;");
				wMsg = wMsg + " " + _oLocal.GetText(Asy.Id_Res, "_#2318", "Les fonctions de maintenance sont désactivées.");
				wMsg = wMsg + " " + _oLocal.GetText(Asy.Id_Res, "_#2319", "Veuillez fermer votre planning courant pour accéder aux fonctions de maintenance.");
				MessageBox.Show(this, wMsg, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			SetWaitCursor();
			
			//Ouverture du formulaire d'administration d'une base données BASEADMIN
			frmAdminDetailBase oFrm = new frmAdminDetailBase(_oBag);
			oFrm.Icon = this.Icon;
			
			// When Formulaire_Configurer returns false the detail form is never shown, but it is
			// still disposed below.
			if (oFrm.Formulaire_Configurer(_oAppBaseAdmin, _flag_Base_ouverte))
			{
				SetDefaultCursor();
				oFrm.ShowDialog(this);
				this.Refresh();
				Bases_Afficher_Info();
			}
			else
			{
                SetDefaultCursor();
			}
			oFrm.Dispose();
		}
		
		/// <summary>
		/// Deletes the selected base after two confirmations, a dedicated dialog followed by a
		/// Yes/No box. An open base is refused before either one appears.
		/// </summary>
		private void Bases_Supprimer()
		{
			// The file path of the opened base is used both in the messages and as the argument to
			// Supprimer_Base.
			string NomBase = _oAppBaseAdmin.FileInfo.FilePath;
			
			//Message de confirmation, ATTENTION, destruction de base.
			if (_flag_Base_ouverte)
			{
				string wMsgTemp = _oLocal.GetText(Asy.Id_Res, "_#2320", "La base %1 est ouverte.", NomBase);
				string wMsg = wMsgTemp + " " + _oLocal.GetText(Asy.Id_Res, "_#2321", "Veuillez fermer votre planning courant pour pouvoir le supprimer.");
				MessageBox.Show(this, wMsg, "", MessageBoxButtons.OK, MessageBoxIcon.Stop);
			    return;
			}

			// Anything other than Yes from this dialog cancels the deletion.
			frmDialogBaseSupprimer oFrm = new frmDialogBaseSupprimer(_oBag);
			oFrm.Formulaire_Configurer(NomBase);
			
			// The dialog answers Yes when its destroy button is clicked, No otherwise.
			if (oFrm.ShowDialog(this) != DialogResult.Yes)
			{
				oFrm.Dispose();
			    return;
			}
			oFrm.Dispose();
			
			//Message de confirmation, ATTENTION, destruction de base.
			string Msg = _oLocal.GetText(Asy.Id_Res, "_#0211", "ATTENTION ! Etes-vous certain de vouloir DETRUIRE la base %1 ?", NomBase);
			if (MessageBox.Show(this, Msg, "DirectPlanning 4", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
			{
			    return;
			}
			
			SetWaitCursor();
			// Set before touching master so that the selection change below does not trigger
			// Bases_Afficher_Info on the deleted base.
			_ChargementListeEnCours = true;
			
			//Ouverture de la base MASTER
			if (!_oAppBaseAdmin.Ouvrir_Master())
			{
				SetDefaultCursor();
				_ChargementListeEnCours = false;
                string wTitre = _oLocal.GetText(Asy.Id_Res, "_#1951", "Connexion");
				string wMsg = _oLocal.GetText(Asy.Id_Res, "_#2315", "La connexion à la base de données a échoué.");
				MessageBox.Show(this, wMsg, wTitre, MessageBoxButtons.OK, MessageBoxIcon.Stop);
			    return;
			}
			
			//Détacher et supprimer le contenu du répertoire
			if (!_oAppBaseAdmin.Supprimer_Base(NomBase))
			{
				SetDefaultCursor();
				_ChargementListeEnCours = false;
				string wTitre = _oLocal.GetText(Asy.Id_Res, "_#2322", "Suppression de base");
				MessageBox.Show(this, _oAppBaseAdmin.ErrorMsg, wTitre, MessageBoxButtons.OK, MessageBoxIcon.Stop);
			    return;
			}
			
           _oAppBaseAdmin.Fermer();
			// Clearing the selection means the refresh finds no previous name and selects the
			// first remaining base, if there is one.
			lst_BasesLocales.SelectedIndex = -1;
			
			Bases_Actualiser_Liste();
			MessageBox.Show(this, _oLocal.GetText(Asy.Id_Res, "_#2323", "La base %1 a été détruite avec succès.", NomBase), "DirectPlanning 4", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
		
		/// <summary>
		/// Removes the access lock of the opened base after a Yes/No warning; on success the panel
		/// is reloaded to show the new lock state.
		/// </summary>
		private void Base_Supprimer_Verrou()
		{
			string wMsg = _oLocal.GetText(Asy.Id_Res, "_#2324", "ATTENTION ! Etes-vous certain de vouloir supprimer le verrou sur cette base ?!");
			if (MessageBox.Show(this, wMsg, "", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
			{
			    return;
			}
			
			if (_oAppBaseAdmin.Supprimer_Verrou())
			{
				Bases_Afficher_Info();
				MessageBox.Show(this, _oLocal.GetText(Asy.Id_Res, "_#2325", "Le verrou a été supprimé avec succès."), "", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}
		
		/// <summary>
		/// Closes the base that Bases_Afficher_Info opened on _oAppBaseAdmin.
		/// </summary>
		private void Base_Fermer()
		{
			_oAppBaseAdmin.Fermer();
		}
		
		/// <summary>
		/// Asks the admin layer to lift the SI mode of the opened base, then tests the mode again
		/// to choose which message to show and whether to hide the button and the label.
		/// </summary>
		private void Base_LeverModeSingleUser()
		{
			_oAppBaseAdmin.Lever_ModeSI(_oAppBaseAdmin.FileInfo.DataBaseName);
			
			if (! _oAppBaseAdmin.Tester_ModeSI(_oAppBaseAdmin.FileInfo.DataBaseName))
			{
			    MessageBox.Show(_oBag.Local.GetText(Asy.Id_Res, "_#3908", "Le mode protégé de la base de données n'a pas pu être levé."), "DirectPlanning 4", MessageBoxButtons.OK, MessageBoxIcon.Information);
				btn_ModeSI.Visible = false;
				lbl_Acces_SI.Visible = false;
			}
			else
			{
			
				MessageBox.Show(_oBag.Local.GetText(Asy.Id_Res, "_#3908", "Le mode protégé de la base de données n'a pas pu être levé."), "DirectPlanning 4", MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
		}

		#endregion
		
		#region Evenements des objets
		
        /// <summary>
        /// Deleting needs this box ticked first; Bases_Afficher_Info clears it on every selection.
        /// </summary>
        private void chk_Supprimer_CheckedChanged(System.Object sender, System.EventArgs e)
        {
			btn_SupprimerBase.Enabled = chk_Supprimer.Checked;
        }

        private void lst_BasesLocales_DoubleClick(System.Object sender, System.EventArgs e)
        {
			Bases_Administrer();
        }

        private void lst_BasesLocales_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
			// Skipped while the list is being rebuilt; the rebuilding method shows the information
			// itself.
			if (! _ChargementListeEnCours)
			{
			    Bases_Afficher_Info();
			}
        }

        private void btn_AdminBase_Click(System.Object sender, System.EventArgs e)
        {
			Bases_Administrer();
        }

        private void btn_SupprimerBase_Click(System.Object sender, System.EventArgs e)
        {
			Bases_Supprimer();
        }

        /// <summary>
        /// The opened base is closed before the form closes.
        /// </summary>
        private void btn_Fermer_Click(System.Object sender, System.EventArgs e)
        {
            Base_Fermer();
            this.Close();
        }

        private void btn_RedefinirMotPasse_Click(System.Object sender, System.EventArgs e)
        {
			Admin_Modifier_LoginPassword();
        }

        private void btn_SupprimerVerrou_Click(System.Object sender, System.EventArgs e)
        {
			Base_Supprimer_Verrou();
        }

        private void btn_ModeSI_Click(object sender, EventArgs e)
        {
			Base_LeverModeSingleUser();
        }

        private void btn_UnlockDP_Click(object sender, EventArgs e)
        {
            Admin_Lever_Verrou_User();
        }
		#endregion
	}
	
}
