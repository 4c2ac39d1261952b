/*
 * Drives the real main window, its wizards and its administration dialogs against the test
 * database server, answering every modal window from a callback instead of a person. Fenetres
 * handles each modal form after the tick that found it and returns the type names in order of
 * appearance. Message reads the text of a message box, and Appeler invokes private click handlers
 * by reflection. Enregistrer_Sous, Ecraser_Base and Nouvelle_Base script the save-as wizard step
 * by step. Bases come from an embedded BasesTests, whose Dispose drops them, and XDG_CONFIG_HOME
 * points at a throwaway folder for the duration of each test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DirectPlanning;
using DirectPlanning.AppLayer;
using DirectPlanning.WinLayer;
using Tests.Start;
using Xunit;

namespace Tests.Bases
{
    /// <summary>
    /// Les assistants et l'administration des bases comme la fenêtre principale les ouvre (Main après le
    /// contrôle de licence), sur le serveur de bases des tests.
    /// </summary>
    public class EcransBasesTests : IDisposable
    {
        /// <summary>
        /// Kept so Dispose can restore it; the value is null when the variable was unset, and
        /// setting null back removes the variable.
        /// </summary>
        private readonly string _strAncien = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
        /// <summary>
        /// The configuration home for this test, so anything written under it lands in a throwaway
        /// folder.
        /// </summary>
        private readonly string _strDossier = Path.Combine(Path.GetTempPath(), "dp-ecrans-bases-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// An owned BasesTests supplies the base helpers and its _colBases; disposing it drops
        /// every base created here, including those added by hand after a wizard save.
        /// </summary>
        private readonly BasesTests _oBases = new BasesTests();

        public EcransBasesTests()
        {
            // Set before any window starts, so every window of the test sees the throwaway
            // configuration home.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _strDossier);
            Directory.CreateDirectory(_strDossier);
        }

        public void Dispose()
        {
            // Drops the bases first, then restores the variable, then deletes the folder and
            // everything written into it.
            _oBases.Dispose();
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _strAncien);
            Directory.Delete(_strDossier, true);
        }

        private static IEnumerable<Control> Controles(Control p_Parent)
        {
            // Depth-first, parent before children: each control is yielded, then all its
            // descendants through the recursive call, lazily as the caller enumerates.
            foreach (Control w_Enfant in p_Parent.Controls)
            {
                yield return w_Enfant;
                foreach (Control w_Petit in Controles(w_Enfant))
                    yield return w_Petit;
            }
        }

        /// <summary>Le choix d'un fichier dans la boîte d'ouverture de fichiers (celle de Mono) : son nom, puis Ouvrir.</summary>
        private static void Choisir_Fichier(Form p_Boite, string p_strFichier)
        {
            // The exact ComboBox type excludes subclasses, and the DropDown style picks the
            // editable file name box; First throws if the dialog has none. The accept button then
            // confirms the typed name.
            Controles(p_Boite).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = p_strFichier;
            ((Button)p_Boite.AcceptButton).PerformClick();
        }

        /// <summary>
        /// Lance p_Action ; chaque fenêtre modale est passée à p_Reponse, après la fin du tic qui l'a trouvée
        /// (une fenêtre qu'elle ouvre à son tour est ainsi trouvée aussi). Rend les noms de leurs types.
        /// </summary>
        internal static List<string> Fenetres(Action<Form> p_Reponse, Action p_Action)
        {
            // Each response is posted with BeginInvoke, so it runs after the tick in which the
            // modal window was found; the type names come back in the order the windows appeared.
            return FenetrePrincipaleTests.Fenetres(f => f.BeginInvoke((Action)(() => p_Reponse(f))), p_Action).Select(t => t.Name).ToList();
        }

        /// <summary>Le texte d'une boîte de message (MessageBox de Mono le garde dans son champ msgbox_text).</summary>
        private static string Message(Form p_Boite)
        {
            // The null-conditional makes this return null for any form without that private field,
            // which lets callers tell other windows from message boxes.
            return (string)p_Boite.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)?.GetValue(p_Boite);
        }

        private static void Appeler(frmMain p_frm, string p_strMethode)
        {
            // Invokes a private handler of frmMain with a null sender and EventArgs.Empty, as a
            // click would; a wrong name leaves GetMethod null, and the call then throws
            // NullReferenceException.
            typeof(frmMain).GetMethod(p_strMethode, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(p_frm, new object[] { null, EventArgs.Empty });
        }

        [Fact]
        public void The_open_wizard_of_the_main_window_opens_a_planning_file_then_a_base_of_this_computer()
        {
            var w_oPlanning = BasesTests.Nouveau_Planning("Ouverture");
            string w_strFichier = Path.Combine(_strDossier, "ouverture.dpl2");
            // The file and the base are prepared before the window starts; the base, made through
            // _oBases, is dropped by Dispose.
            Assert.True(w_oPlanning.EnregistrerSous(new claFileInfo { Est_Fichier = true, FilePath = w_strFichier }), w_oPlanning.DerniereErreur);
            var w_oBase = _oBases.Enregistrer_Nouvelle_Base(BasesTests.Nouveau_Planning("Ouverture d'une base"));

            var w_oBag = new claBag();
            // The bag is kept so its recent documents can be read after both openings.
            frmMain w_frm = FenetrePrincipaleTests.Demarrer(w_oBag);
            try
            {
                // Un fichier DirectPlanning 4 : le choix du fichier, puis le message de l'absence de licence.
                var w_lstFenetres = Fenetres(f =>
                {
                    // rdo_Ouvrir_Export leads to a file dialog, which the next branch recognises
                    // as a System.Windows.Forms form with an accept button and a combo box.
                    if (f is frmDialogAssistantOuvrir w_Assistant)
                    {
                        w_Assistant.rdo_Ouvrir_Export.Checked = true;
                        w_Assistant.btnSuivant.PerformClick();
                    }
                    else if (f.GetType().Namespace == "System.Windows.Forms" && f.AcceptButton != null && Controles(f).OfType<ComboBox>().Any())
                        Choisir_Fichier(f, w_strFichier);
                    else
                        f.DialogResult = DialogResult.OK;
                }, () => Appeler(w_frm, "rbtMenu_Ouvrir_Click"));
                // Only the first entry is checked: the wizard comes before every window it opens.
                Assert.Equal("frmDialogAssistantOuvrir", w_lstFenetres[0]);
                Assert.Equal(w_strFichier, w_frm.Planning.FileInfo.FilePath);
                // The three tasks are those Nouveau_Planning copied from the example planning.
                Assert.Equal(3, w_frm.Planning.dsTache.TACHE.Count);

                // Une base : un serveur inconnu est refusé avec son message ; sur cet ordinateur, la liste des
                // bases du serveur, celle du planning choisie, Ouvrir.
                var w_lstMessages = new List<string>();
                w_lstFenetres = Fenetres(f =>
                {
                    if (f is frmDialogAssistantOuvrir w_Assistant)
                    {
                        w_Assistant.rdo_Ouvrir_Planning.Checked = true;
                        w_Assistant.btnSuivant.PerformClick();
                        // With rdo_choix and an unknown server, Next fails; the else branch
                        // records and answers its message box, and btnOuvrir stays hidden.
                        w_Assistant.rdo_choix.Checked = true;
                        w_Assistant.cbo_ListeServeur.Text = "serveur-inexistant.invalid";
                        w_Assistant.btnSuivant.PerformClick();
                        Assert.False(w_Assistant.btnOuvrir.Visible);
                        // rdo_local then lists the bases of this computer, and the new base is
                        // found by Nom_Base in the claBaseSQLSERVER list.
                        w_Assistant.rdo_local.Checked = true;
                        w_Assistant.btnSuivant.PerformClick();
                        var w_lstBases = ((IEnumerable<CalreVo.Data.claBaseSQLSERVER>)w_Assistant.cbo_ListeBases.DataSource).ToList();
                        w_Assistant.cbo_ListeBases.SelectedIndex = w_lstBases.FindIndex(b => b.Nom_Base == w_oBase.FilePath);
                        w_Assistant.btnOuvrir.PerformClick();
                    }
                    else
                    {
                        w_lstMessages.Add(Message(f));
                        f.DialogResult = DialogResult.OK;
                    }
                }, () => Appeler(w_frm, "rbtMenu_Ouvrir_Click"));
                Assert.Equal("frmDialogAssistantOuvrir", w_lstFenetres[0]);
                // The header "La connexion au serveur a échoué." is 33 characters, and a one- or
                // two-character new line makes the prefix 34 or 35, so a length above 35 requires
                // a failure detail after it.
                Assert.StartsWith("La connexion au serveur a échoué." + Environment.NewLine, w_lstMessages[0]);
                Assert.True(w_lstMessages[0].Length > 35);
                // Once the base opens, the window's planning points at the base, not a file, and
                // holds it in Modification mode.
                Assert.False(w_frm.Planning.FileInfo.Est_Fichier);
                Assert.Equal(w_oBase.FilePath, w_frm.Planning.FileInfo.FilePath);
                Assert.Equal(eModeSaisie.Modification, w_frm.Planning.ModeSaisie);
                Assert.Equal(3, w_frm.Planning.dsTache.TACHE.Count);
                // Le fichier puis la base vont dans les documents récents, la base sous sa description.
                Assert.Equal(new[] { w_oBase.FilePath, w_strFichier }, w_oBag.UserGlobalSettings.BasesRecentes.Select(d => d.FilePath));
                Assert.Equal("Ouverture d'une base", w_oBag.UserGlobalSettings.BasesRecentes[0].Nom_Courant);

                // Ouverte ailleurs pendant ce temps, la base vient en consultation ; fermée ici, son verrou s'en va.
                var w_oAilleurs = new ClaAppPlanning(new claBag(), false);
                // A separate planning with its own bag opens the base the window holds, so it only
                // gets Consultation.
                Assert.True(w_oAilleurs.Ouvrir(new claFileInfo { HostName = w_oBase.HostName, FilePath = w_oBase.FilePath }, null), w_oAilleurs.DerniereErreur);
                Assert.Equal(eModeSaisie.Consultation, w_oAilleurs.ModeSaisie);
                FenetrePrincipaleTests.Fermer(w_frm);
                // Closing the window released its lock: the other planning can now take it and
                // reads it as Libre.
                Assert.True(w_oAilleurs.Lock.Get_Lock());
                Assert.Equal(eTypeLock.Libre, w_oAilleurs.Lock.Lock_Courant.Type_Lock);
                w_oAilleurs.Fermer(false);
            }
            finally
            {
                // Skipped when the body already closed the window.
                if (!w_frm.IsDisposed)
                    FenetrePrincipaleTests.Fermer(w_frm);
            }
        }

        /// <summary>Clique la commande p_strNom du menu du fichier ; chaque fenêtre modale qu'elle ouvre reçoit Oui (OK pour un message seul).</summary>
        private static void Commande_Fichier(frmMain p_frm, string p_strNom)
        {
            // Single throws unless exactly one orb menu item has that Name; every modal window the
            // command opens is answered Yes.
            Fenetres(f => f.DialogResult = DialogResult.Yes, () => p_frm.ribMain.OrbDropDown.MenuItems.Cast<RibbonItem>().Single(i => i.Name == p_strNom).PerformClick());
        }

        [Fact]
        public void On_two_main_windows_the_owner_switches_a_base_to_modification_and_back_a_restricted_user_opens_it_in_consultation_and_every_session_ends()
        {
            // Un utilisateur en modification restreinte (niveau 2) ; celui qui ouvre sans login (l'assistant d'ouverture n'en demande pas) est le propriétaire.
            var w_oPlanning = BasesTests.Nouveau_Planning("Deux fenêtres");
            // ID 1, active, NIVEAU_ACCES_PLANNING 2: the user the first window logs in as through
            // LoginUser.
            var w_Atelier = w_oPlanning.dsSysUser.SYS_USER.NewSYS_USERRow();
            w_Atelier.ID_USER = 1;
            w_Atelier.LOGIN = "atelier";
            w_Atelier.NOM = "Atelier";
            w_Atelier.FLAG_ACTIF = true;
            w_Atelier.NIVEAU_ACCES_PLANNING = 2;
            w_oPlanning.dsSysUser.SYS_USER.AddSYS_USERRow(w_Atelier);
            var w_oBase = _oBases.Enregistrer_Nouvelle_Base(w_oPlanning);
            frmMain w_frmAtelier = FenetrePrincipaleTests.Demarrer(new claBag { LoginUser = "atelier" });
            // The second window has no login, so it opens as the owner.
            frmMain w_frmProprietaire = FenetrePrincipaleTests.Demarrer(new claBag());
            try
            {
                // La base est libre : l'utilisateur restreint l'ouvre en consultation, « Signaler les modifications » lui est offert.
                Tests.Gantt.GanttEcranTests.Repondre(DialogResult.OK, () => w_frmAtelier.Fichier_Ouvrir_DocumentRecent(new claFileInfo { HostName = w_oBase.HostName, FilePath = w_oBase.FilePath }));
                Assert.Equal(eModeSaisie.Consultation, w_frmAtelier.Planning.ModeSaisie);
                Assert.True(w_frmAtelier.rbtMenu_Signaler.Enabled);

                Tests.Gantt.GanttEcranTests.Repondre(DialogResult.OK, () => w_frmProprietaire.Fichier_Ouvrir_DocumentRecent(new claFileInfo { HostName = w_oBase.HostName, FilePath = w_oBase.FilePath }));
                // The owner gets Modification although the restricted user already has the base
                // open.
                Assert.Equal(eModeSaisie.Modification, w_frmProprietaire.Planning.ModeSaisie);
                // Each pass clicks Basculer once: the first goes from Modification to Consultation
                // and the second back, so the window ends as it started.
                foreach (var w_Mode in new[] { eModeSaisie.Consultation, eModeSaisie.Modification })
                {
                    Commande_Fichier(w_frmProprietaire, "rbtMenu_Basculer");
                    Assert.Equal(w_Mode, w_frmProprietaire.Planning.ModeSaisie);
                }
                // L'administration dit qui tient le verrou : le propriétaire, sans ligne d'utilisateur, par son poste.
                var w_oAdmin = new claAppAdminBase(new claBag()) { Serveur = Environment.MachineName };
                Assert.True(w_oAdmin.Ouvrir(w_oBase.FilePath), w_oAdmin.ErrorMsg);
                Assert.Equal(Environment.MachineName, w_oAdmin.User_Lock);

                // Deux actualisations relisent le planning dans la session de son ouverture.
                foreach (var w_i in new[] { 1, 2 })
                {
                    // The row object read before each refresh; NotSame after it shows that
                    // Actualiser replaced the rows instead of editing them in place.
                    var w_oLue = w_frmAtelier.Planning.dsTache.TACHE.Rows[0];
                    Commande_Fichier(w_frmAtelier, "rbtMenu_Actualiser");
                    Assert.NotSame(w_oLue, w_frmAtelier.Planning.dsTache.TACHE.Rows[0]);
                    Assert.Equal(eModeSaisie.Consultation, w_frmAtelier.Planning.ModeSaisie);
                }
                // Both windows are closed before the listing, so each of the two sessions must
                // carry an end date.
                FenetrePrincipaleTests.Fermer(w_frmAtelier);
                FenetrePrincipaleTests.Fermer(w_frmProprietaire);
                var w_dsSessions = new dsSysSession();
                // The range from yesterday to today covers the two sessions this test opened.
                w_oAdmin.Fill_Liste_Session(w_dsSessions, 0, DateTime.Today.AddDays(-1), DateTime.Today);
                Assert.Equal(2, w_dsSessions.SYS_SESSION.Count);
                Assert.All(w_dsSessions.SYS_SESSION, r => Assert.False(r.IsDATE_FINNull()));
            }
            finally
            {
                // Only windows the body did not close are closed here, so a failed assertion still
                // closes both windows.
                foreach (var w_frm in new[] { w_frmAtelier, w_frmProprietaire }.Where(f => !f.IsDisposed))
                    FenetrePrincipaleTests.Fermer(w_frm);
            }
        }

        [Fact]
        public void Users_created_modified_and_deactivated_from_the_main_window_a_new_one_in_consultation_with_no_right_a_restricted_one_not_warned_once_the_automatic_import_is_on()
        {
            // w_oTest.Fenetre is a main window with a planning already loaded, used until the
            // helper is disposed.
            using (var w_oTest = new Tests.Config.RubanTestHelper())
            {
                // L'import automatique activé comme le fait la configuration générale (Import Export automatique).
                w_oTest.Fenetre.Planning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.USER, eSousChapitreSysRegistre_General.Import, eCleSysRegistre_Import.ImportUtilise, true);
                var w_lstMessages = new List<string>();
                // The start values are the opposite of the expected ones, so the assertions fail
                // if the first detail window never appears.
                bool w_blnConsultation = false, w_blnUnDroit = true;
                int w_intDetails = 0;
                var w_lstFenetres = Fenetres(f =>
                {
                    if (f is frmListeUtilisateur w_Liste)
                    {
                        // Calls a private method of the list form by reflection with the given
                        // arguments.
                        Action<string, object[]> w_Action = (n, a) => typeof(frmListeUtilisateur).GetMethod(n, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(w_Liste, a);
                        // The two Action_Nouveau calls open detail windows 1 and 2,
                        // Action_Modifier opens the third, and Action_Supprimer raises the
                        // confirmation that the else branch answers Yes.
                        w_Action("Action_Nouveau", null);
                        w_Action("Action_Nouveau", null);
                        // La ligne courante est la première : « lecteur », modifié puis désactivé.
                        w_Action("Action_Modifier", new object[] { false, null });
                        w_Action("Action_Supprimer", new object[] { null });
                        w_Liste.Close();
                    }
                    else if (f is frmDetailUtilisateur w_Detail)
                    {
                        // Counts detail windows in the order the list actions above open them: two
                        // creations, then the modification.
                        switch (++w_intDetails)
                        {
                            case 1:
                                // The defaults of a new user are read before any change:
                                // rdo_Niveau_4 checked and no privilege box checked.
                                w_blnConsultation = w_Detail.rdo_Niveau_4.Checked;
                                w_blnUnDroit = new[] { w_Detail.chk_Privilege_1, w_Detail.chk_Privilege_2, w_Detail.chk_Privilege_3, w_Detail.chk_Privilege_4, w_Detail.chk_Privilege_5 }.Any(c => c.Checked);
                                w_Detail.txt_Login.BoxText = "lecteur";
                                w_Detail.txt_Nom.BoxText = "Lecteur";
                                break;
                            case 2:
                                // En modification restreinte.
                                w_Detail.txt_Login.BoxText = "atelier";
                                w_Detail.txt_Nom.BoxText = "Atelier";
                                // rdo_Niveau_3 is expected to store NIVEAU_ACCES_PLANNING 2, as
                                // asserted for "atelier" below.
                                w_Detail.rdo_Niveau_3.Checked = true;
                                break;
                            default:
                                w_Detail.txt_Nom.BoxText = "Lecteur du planning";
                                break;
                        }
                        // Passwords are typed only for the two new users; the modification leaves
                        // the existing one.
                        if (w_intDetails < 3)
                            w_Detail.txt_Password_Nouveau.BoxText = w_Detail.txt_Password_Confirme.BoxText = "secret";
                        w_Detail.btn_OK.PerformClick();
                    }
                    else
                    {
                        w_lstMessages.Add(Message(f));
                        f.DialogResult = DialogResult.Yes;
                    }
                }, () => Appeler(w_oTest.Fenetre, "rbtConfiguration_Utilisateurs_Click"));
                // Names not starting with "frm" are message boxes, which this order check leaves
                // out.
                Assert.Equal(new[] { "frmListeUtilisateur", "frmDetailUtilisateur", "frmDetailUtilisateur", "frmDetailUtilisateur" }, w_lstFenetres.Where(n => n.StartsWith("frm")));
                // The only message is the deactivation confirmation: with automatic import on,
                // saving the restricted user raises no warning.
                Assert.Equal(new[] { "Etes-vous sûr de vouloir désactiver cet utilisateur ?" }, w_lstMessages);
                Assert.True(w_blnConsultation);
                Assert.False(w_blnUnDroit);
                var w_Lecteur = Assert.Single(w_oTest.Fenetre.Planning.dsSysUser.SYS_USER, u => u.LOGIN == "lecteur");
                // The untouched default radio gives level 1 and privileges 0. The third window
                // renamed the user, and Action_Supprimer cleared FLAG_ACTIF while the row stays.
                Assert.Equal(1, w_Lecteur.NIVEAU_ACCES_PLANNING);
                Assert.Equal(0L, w_Lecteur.PRIVILEGES);
                Assert.Equal("Lecteur du planning", w_Lecteur.NOM);
                Assert.False(w_Lecteur.FLAG_ACTIF);
                var w_Atelier = Assert.Single(w_oTest.Fenetre.Planning.dsSysUser.SYS_USER, u => u.LOGIN == "atelier");
                Assert.Equal(2, w_Atelier.NIVEAU_ACCES_PLANNING);
                Assert.True(w_Atelier.FLAG_ACTIF);
            }
        }

        [Fact]
        public void The_administration_from_the_main_window_chooses_this_computer_logs_in_shows_a_base_its_sessions_and_maintenance_and_deletes_it()
        {
            // The administration password "secret" is created first, so the login window asks for
            // an existing password.
            var w_oMaster = new claAppBaseMaster(new claBag(), Environment.MachineName);
            Assert.True(w_oMaster.Connexion(true), w_oMaster.ErrorMsg);
            Assert.True(w_oMaster.Sauver_Admin_Password("secret"), w_oMaster.ErrorMsg);
            w_oMaster.Terminer();
            var w_oBase = _oBases.Enregistrer_Nouvelle_Base(BasesTests.Nouveau_Planning("Administration"));
            // The text the administration lists for the new base: its name without PREFIXE_BASES
            // in brackets, then its description.
            string w_strAffiche = "[" + w_oBase.FilePath.Substring(DirectPlanning.DataLayer.claDataBasePlanning.PREFIXE_BASES.Length) + "] Administration";
            // Une autre fenêtre tient la base en modification.
            frmMain w_frmAutre = FenetrePrincipaleTests.Demarrer(new claBag());
            // This window holds the base in Modification, which makes the first deletion attempt
            // below fail.
            Tests.Gantt.GanttEcranTests.Repondre(DialogResult.OK, () => w_frmAutre.Fichier_Ouvrir_DocumentRecent(new claFileInfo { HostName = w_oBase.HostName, FilePath = w_oBase.FilePath }));
            Assert.Equal(eModeSaisie.Modification, w_frmAutre.Planning.ModeSaisie);

            frmMain w_frm = FenetrePrincipaleTests.Demarrer(new claBag());
            try
            {
                string w_strDescription = null, w_strUtilisateurSession = null;
                int w_intSessions = -1;
                // Each flag starts at the opposite of its expected value, so a window that never
                // appears fails the assertions.
                bool w_blnListeeAvant = false, w_blnListeePendant = false, w_blnListeeApres = true;
                var w_lstMessages = new List<string>();
                var w_lstFenetres = Fenetres(f =>
                {
                    switch (f)
                    {
                        // The administration asks for a server first, and the local server is
                        // chosen.
                        case frmAdminSelectionServeur w_Serveur:
                            w_Serveur.rdo_Serveur_Local.Checked = true;
                            w_Serveur.btn_OK.PerformClick();
                            break;
                        case frmAdminLogin w_Login:
                            // Un mauvais mot de passe d'abord : refusé avec son message, la fenêtre revient.
                            w_Login.txt_Password.BoxText = w_Login.txt_Confirm.BoxText = w_lstMessages.Count == 0 ? "faux" : "secret";
                            // Le mot de passe existant est demandé une fois, sans confirmation.
                            w_lstMessages.Add(w_Login.Text + (w_Login.txt_Confirm.Visible ? " + confirmation" : string.Empty));
                            // Each login attempt records the window title, plus " + confirmation"
                            // when the confirm box is visible; the expected list shows neither
                            // attempt had it.
                            w_Login.btn_Ok.PerformClick();
                            break;
                        case frmAdminBases w_Bases:
                            // Checked before the selection: the base must be listed while another
                            // window holds it.
                            w_blnListeeAvant = w_Bases.lst_BasesLocales.Items.Contains(w_strAffiche);
                            w_Bases.lst_BasesLocales.SelectedItem = w_strAffiche;
                            w_strDescription = w_Bases.txt_DescriptionBase.BoxText;
                            // Tant que l'autre fenêtre la tient, la suppression est refusée ; son planning fermé, la base est choisie de nouveau.
                            w_Bases.chk_Supprimer.Checked = true;
                            // The first deletion goes through frmDialogBaseSupprimer and is
                            // refused with the in-use message naming the machine; the base stays
                            // listed.
                            w_Bases.btn_SupprimerBase.PerformClick();
                            w_blnListeePendant = w_Bases.lst_BasesLocales.Items.Contains(w_strAffiche);
                            // The holder window's Fermer command releases the base.
                            Commande_Fichier(w_frmAutre, "rbtMenu_Fermer");
                            // Clearing the selection first makes the next line a real selection
                            // change, not a repeat of the current one.
                            w_Bases.lst_BasesLocales.SelectedIndex = -1;
                            w_Bases.lst_BasesLocales.SelectedItem = w_strAffiche;
                            // Opens frmAdminDetailBase on the selected base; its own case handles
                            // that window before this click returns.
                            w_Bases.btn_AdminBase.PerformClick();
                            w_Bases.chk_Supprimer.Checked = true;
                            // The second deletion, with the holder gone, drops the base and takes
                            // it off the list.
                            w_Bases.btn_SupprimerBase.PerformClick();
                            w_blnListeeApres = w_Bases.lst_BasesLocales.Items.Contains(w_strAffiche);
                            w_Bases.btn_Fermer.PerformClick();
                            break;
                        case frmAdminDetailBase w_Detail:
                            // The number of sessions the detail window lists for the base.
                            w_intSessions = ((System.Data.DataView)w_Detail.gri_ListeSession.DataSource).Count;
                            // Opens frmAdminDetailSession for the listed session, whose machine
                            // name is recorded.
                            w_Detail.pop_ts_ModifierSession.PerformClick();
                            // La maintenance (son onglet), possible sans verrou, mise puis levée.
                            w_Detail.Ongr_Admin.SelectedTab = w_Detail.ong_maintenance;
                            // Two passes with chk_Maintenance checked: the first puts the base
                            // into maintenance and the second puts it back in service, each with
                            // its message.
                            foreach (var w_i in new[] { 1, 2 })
                            {
                                w_Detail.chk_Maintenance.Checked = true;
                                w_Detail.btn_Maintenance.PerformClick();
                            }
                            w_Detail.btn_Fermer.PerformClick();
                            break;
                        case frmAdminDetailSession w_Session:
                            w_strUtilisateurSession = w_Session.txt_nom_machine.BoxText;
                            w_Session.btn_OK.PerformClick();
                            break;
                        case frmDialogBaseSupprimer w_Suppression:
                            w_Suppression.btn_DropBase.PerformClick();
                            break;
                        default:
                            // Message boxes and any other window: the text is recorded and the
                            // window answered Yes.
                            w_lstMessages.Add(Message(f));
                            f.DialogResult = DialogResult.Yes;
                            break;
                    }
                }, () => Appeler(w_frm, "rbtMenu_Administrer_Click"));
                // The messages in order are the login title, the wrong password and the login
                // title again. The fourth entry is not checked. The fifth is the refusal to
                // delete, then come the two maintenance messages.
                Assert.Equal(new[] { "Contrôle d'accès", "Le mot de passe saisi est incorrect.", "Contrôle d'accès" }, w_lstMessages.Take(3));
                Assert.Equal(new[] { "La base de données est en cours d'utilisation : Modification par " + Environment.MachineName }, w_lstMessages.Skip(4).Take(1));
                Assert.Equal(new[] { "La base de données a été mise en maintenance.", "La base de données est maintenant en service." }, w_lstMessages.Skip(5).Take(2));
                // frmDialogBaseSupprimer appears twice, for the refused and the accepted deletion,
                // and frmAdminLogin twice, for the two passwords.
                Assert.Equal(new[] { "frmAdminSelectionServeur", "frmAdminLogin", "frmAdminLogin", "frmAdminBases", "frmDialogBaseSupprimer", "frmAdminDetailBase", "frmAdminDetailSession", "frmDialogBaseSupprimer" }, w_lstFenetres.Where(n => n.StartsWith("frm")));
                Assert.True(w_blnListeeAvant);
                Assert.True(w_blnListeePendant);
                Assert.Equal("Administration", w_strDescription);
                Assert.Equal(1, w_intSessions);
                Assert.Equal(Environment.MachineName, w_strUtilisateurSession);
                Assert.False(w_blnListeeApres);
            }
            finally
            {
                // The administration window is always closed here; the other is closed only if the
                // body has not already closed it.
                FenetrePrincipaleTests.Fermer(w_frm);
                if (!w_frmAutre.IsDisposed)
                    FenetrePrincipaleTests.Fermer(w_frmAutre);
            }
        }

        /// <summary>
        /// Looks up an orb menu item by Name, for clicks run inside Fenetres and for reading states
        /// such as Enabled; Single throws unless exactly one item matches.
        /// </summary>
        private static RibbonItem Menu(frmMain p_frm, string p_strNom)
        {
            return p_frm.ribMain.OrbDropDown.MenuItems.Cast<RibbonItem>().Single(i => i.Name == p_strNom);
        }

        /// <summary>
        /// « Enregistrer sous » du menu du fichier : p_Etapes remplit l'assistant, « Terminer » le ferme sur OK (p_Attendu) ; sans
        /// message, hors ceux gardés dans p_lstMessages (le mot de passe d'administration des bases, demandé, est « secret »).
        /// </summary>
        private static void Enregistrer_Sous(frmMain p_frm, Action<frmDialogAssistantEnregistrer> p_Etapes, List<string> p_lstMessages = null, DialogResult p_Attendu = DialogResult.OK)
        {
            // None until the wizard is handled, so a wizard that never opens fails the final
            // check.
            DialogResult w_Reponse = DialogResult.None;
            // Messages are collected even when the caller passes no list, so unexpected ones can
            // be reported.
            var w_lstMessages = p_lstMessages ?? new List<string>();
            Fenetres(f =>
            {
                if (f is frmDialogAssistantEnregistrer w_Assistant)
                {
                    // After the caller's steps, btnAnnuler is clicked and the wizard's
                    // DialogResult is kept for comparison with p_Attendu.
                    p_Etapes(w_Assistant);
                    w_Assistant.btnAnnuler.PerformClick();
                    w_Reponse = w_Assistant.DialogResult;
                }
                else if (f is frmAdminLogin w_Login)
                {
                    // An administration login asked for during the save is answered with "secret"
                    // in both boxes.
                    w_Login.txt_Password.BoxText = w_Login.txt_Confirm.BoxText = "secret";
                    w_Login.btn_Ok.PerformClick();
                }
                else
                {
                    w_lstMessages.Add(Message(f));
                    f.DialogResult = DialogResult.OK;
                }
            }, () => Menu(p_frm, "rbtMenu_Enregistrer_Sous").PerformClick());
            // Passes only when the result matches p_Attendu and, if the caller passed no list, no
            // message appeared; the failure text gives the result and the messages joined by " |
            // ".
            Assert.True(w_Reponse == p_Attendu && (p_lstMessages != null || w_lstMessages.Count == 0), w_Reponse + " " + string.Join(" | ", w_lstMessages));
        }

        /// <summary>Les étapes qui écrasent la base p_strBase de cet ordinateur, confirmé.</summary>
        private static void Ecraser_Base(frmDialogAssistantEnregistrer p_Assistant, string p_strBase)
        {
            // Each Next moves one step: a base rather than a file, this computer, overwrite an
            // existing base, the base chosen by Nom_Base, then two more steps to the end.
            p_Assistant.rdo_Option_Base.Checked = true;
            p_Assistant.btnSuivant.PerformClick();
            p_Assistant.rdo_local.Checked = true;
            p_Assistant.btnSuivant.PerformClick();
            p_Assistant.rdo_Base_Ecraser.Checked = true;
            p_Assistant.btnSuivant.PerformClick();
            // FindIndex gives -1 for a missing base, which leaves no selection.
            p_Assistant.cbo_ListeBases.SelectedIndex = ((IEnumerable<CalreVo.Data.claBaseSQLSERVER>)p_Assistant.cbo_ListeBases.DataSource).ToList().FindIndex(b => b.Nom_Base == p_strBase);
            p_Assistant.btnSuivant.PerformClick();
            p_Assistant.btnSuivant.PerformClick();
        }

        [Fact]
        public void The_save_as_wizard_refuses_to_overwrite_a_base_another_window_edits_naming_its_holder_and_overwrites_it_in_modification_once_that_window_is_closed()
        {
            var w_oMaster = new claAppBaseMaster(new claBag(), Environment.MachineName);
            // && stops at the first failure, so the password is saved only after a successful
            // connection.
            Assert.True(w_oMaster.Connexion(true) && w_oMaster.Sauver_Admin_Password("secret"), w_oMaster.ErrorMsg);
            var w_oBase = _oBases.Enregistrer_Nouvelle_Base(BasesTests.Nouveau_Planning("Ecrasée"));
            var w_oPlanning = BasesTests.Nouveau_Planning("Ecrasante");
            // The overwriting planning comes from this file with description "Ecrasante", so the
            // base description shows which planning the base holds.
            string w_strSource = Path.Combine(_strDossier, "ecrasante.dpl2");
            Assert.True(w_oPlanning.EnregistrerSous(new claFileInfo { Est_Fichier = true, FilePath = w_strSource }), w_oPlanning.DerniereErreur);
            // Une fenêtre tient la base en modification ; une autre ouvre le fichier.
            frmMain w_frmTenante = FenetrePrincipaleTests.Demarrer(new claBag());
            frmMain w_frm = NouveauPlanningTests.Demarrer_Derriere_Licence();
            try
            {
                Tests.Gantt.GanttEcranTests.Repondre(DialogResult.OK, () => w_frmTenante.Fichier_Ouvrir_DocumentRecent(new claFileInfo { HostName = w_oBase.HostName, FilePath = w_oBase.FilePath }));
                // The window under test holds the file planning, while the other window holds the
                // base in Modification.
                Tests.Gantt.GanttEcranTests.Repondre(DialogResult.OK, () => w_frm.Fichier_Ouvrir_DocumentRecent(new claFileInfo { Est_Fichier = true, FilePath = w_strSource }));
                var w_oAdmin = new claAppAdminBase(new claBag()) { Serveur = Environment.MachineName };

                // L'écrasement est refusé (l'assistant rend Annuler), son message nomme qui tient la base : elle et la fenêtre qui la tient n'ont pas bougé.
                var w_lstMessages = new List<string>();
                // Cancel is expected because the overwrite of a held base is refused; the refusal
                // message is collected.
                Enregistrer_Sous(w_frm, a => Ecraser_Base(a, w_oBase.FilePath), w_lstMessages, DialogResult.Cancel);
                Assert.Equal("Erreur lors de la modification la base de données" + Environment.NewLine + "La base de données est en cours d'utilisation : Modification par " + Environment.MachineName, w_lstMessages.Last());
                // After the refusal the window still works on its file, and the base still has the
                // description "Ecrasée".
                Assert.True(w_frm.Planning.FileInfo.Est_Fichier);
                Assert.True(w_oAdmin.Ouvrir(w_oBase.FilePath), w_oAdmin.ErrorMsg);
                Assert.Equal("Ecrasée", w_oAdmin.FileInfo.Nom_Courant);
                Assert.Equal(eModeSaisie.Modification, w_frmTenante.Planning.ModeSaisie);
                // The holder window can still take its lock.
                Assert.True(w_frmTenante.Planning.Lock.Get_Lock() && w_frmTenante.Planning.Lock.Lock_Obtenu);

                // Cette fenêtre fermée, l'écrasement se fait : la fenêtre qui l'a fait y est en modification, avec le verrou.
                FenetrePrincipaleTests.Fermer(w_frmTenante);
                w_lstMessages.Clear();
                // With the holder closed, the overwrite completes with exactly one message, and
                // the window's planning moves to the base.
                Enregistrer_Sous(w_frm, a => Ecraser_Base(a, w_oBase.FilePath), w_lstMessages);
                Assert.Single(w_lstMessages);
                Assert.Equal(w_oBase.FilePath, w_frm.Planning.FileInfo.FilePath);
                Assert.Equal(eModeSaisie.Modification, w_frm.Planning.ModeSaisie);
                // The window that overwrote the base now holds its lock, and the base carries the
                // new description.
                Assert.True(w_frm.Planning.Lock.Get_Lock() && w_frm.Planning.Lock.Lock_Obtenu);
                Assert.True(w_oAdmin.Ouvrir(w_oBase.FilePath), w_oAdmin.ErrorMsg);
                Assert.Equal("Ecrasante", w_oAdmin.FileInfo.Nom_Courant);
            }
            finally
            {
                foreach (var w_frmFenetre in new[] { w_frmTenante, w_frm }.Where(f => !f.IsDisposed))
                    FenetrePrincipaleTests.Fermer(w_frmFenetre);
            }
        }

        /// <summary>Les étapes vers une nouvelle base de cet ordinateur, sous le nom proposé, avec le mot de passe de l'administrateur.</summary>
        private static void Nouvelle_Base(frmDialogAssistantEnregistrer p_Assistant)
        {
            // Base, this computer, a new base, then Next past the name step, leaving the proposed
            // name; the administrator password is typed and confirmed, and two more steps finish.
            p_Assistant.rdo_Option_Base.Checked = true;
            p_Assistant.btnSuivant.PerformClick();
            p_Assistant.rdo_local.Checked = true;
            p_Assistant.btnSuivant.PerformClick();
            p_Assistant.rdo_Base_Nouvelle.Checked = true;
            p_Assistant.btnSuivant.PerformClick();
            p_Assistant.btnSuivant.PerformClick();
            p_Assistant.txt_Definir_Pwd.BoxText = "secret";
            p_Assistant.txt_Confirmer_Pwd.BoxText = "secret";
            p_Assistant.btnSuivant.PerformClick();
            p_Assistant.btnSuivant.PerformClick();
        }

        [Fact]
        public void A_window_in_consultation_is_told_by_Switch_the_machine_of_the_holder_then_saved_to_a_new_base_is_in_modification_there_with_its_lock()
        {
            var w_oBase = _oBases.Enregistrer_Nouvelle_Base(BasesTests.Nouveau_Planning("Consultée"));
            // Une fenêtre tient la base en modification (le propriétaire, sans ligne d'utilisateur) ; une autre l'ouvre en consultation.
            frmMain w_frmTenante = FenetrePrincipaleTests.Demarrer(new claBag());
            frmMain w_frm = NouveauPlanningTests.Demarrer_Derriere_Licence();
            try
            {
                // Opened first, w_frmTenante takes the lock; w_frm, opened second, gets only
                // Consultation.
                foreach (var w_frmFenetre in new[] { w_frmTenante, w_frm })
                    Tests.Gantt.GanttEcranTests.Repondre(DialogResult.OK, () => w_frmFenetre.Fichier_Ouvrir_DocumentRecent(new claFileInfo { HostName = w_oBase.HostName, FilePath = w_oBase.FilePath }));
                Assert.Equal(eModeSaisie.Consultation, w_frm.Planning.ModeSaisie);

                // « Basculer » nomme le détenteur par son poste, comme l'administration.
                var w_lstMessages = new List<string>();
                Fenetres(f =>
                {
                    w_lstMessages.Add(Message(f));
                    f.DialogResult = DialogResult.OK;
                }, () => Menu(w_frm, "rbtMenu_Basculer").PerformClick());
                // Basculer refuses and names the holder's machine twice, outside and inside the
                // parentheses.
                Assert.Equal(new[] { "Le planning est en cours de modification par " + Environment.MachineName + " (" + Environment.MachineName + ") : il reste en consultation." }, w_lstMessages);
                Assert.Equal(eModeSaisie.Consultation, w_frm.Planning.ModeSaisie);

                // Enregistré dans une nouvelle base, le planning y est en modification, avec son verrou et « Enregistrer ».
                Enregistrer_Sous(w_frm, Nouvelle_Base);
                // A base made by the wizard is added by hand so Dispose drops it too.
                _oBases._colBases.Add(w_frm.Planning.FileInfo.FilePath);
                Assert.NotEqual(w_oBase.FilePath, w_frm.Planning.FileInfo.FilePath);
                Assert.Equal(eModeSaisie.Modification, w_frm.Planning.ModeSaisie);
                // The status bar text and the enabled Enregistrer item confirm Modification on the
                // screen.
                Assert.Equal("Accès en modification", w_frm.rtxt_Statut_Acces.TextBoxText);
                Assert.True(w_frm.Planning.Lock.Get_Lock() && w_frm.Planning.Lock.Lock_Obtenu);
                Assert.True(Menu(w_frm, "rbtMenu_Enregistrer").Enabled);
            }
            finally
            {
                foreach (var w_frmFenetre in new[] { w_frmTenante, w_frm }.Where(f => !f.IsDisposed))
                    FenetrePrincipaleTests.Fermer(w_frmFenetre);
            }
        }

        [Fact]
        public void The_new_planning_wizard_makes_a_planning_that_the_save_as_wizard_saves_to_a_new_base_reopened_equal_then_once_in_the_recent_documents_after_the_open_wizard()
        {
            frmMain w_frm = NouveauPlanningTests.Demarrer_Derriere_Licence();
            try
            {
                // « Nouveau » : l'assistant de création, type « Service », planning vierge, son nom, le mot de passe d'admin.
                NouveauPlanningTests.Nouveau(Menu(w_frm, "rbtMenu_Nouveau"));
                var w_oPlanning = w_frm.Planning;
                Assert.Equal(eTypePlanning.Service, w_oPlanning.Type_Planning);
                Assert.Equal("Atelier neuf", w_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.Information, eSousChapitreSysRegistre_Information.Base, eCleSysRegistre_Information_Base.Description));
                Assert.Equal(4, w_oPlanning.dsSysUser.SYS_USER.FindByID_USER(0).NIVEAU_ACCES_PLANNING);
                string w_strPropose = null;

                // Enregistrer sous : une base, sur cet ordinateur, nouvelle, le nom qu'il propose, le mot de passe de l'administrateur.
                Enregistrer_Sous(w_frm, a =>
                {
                    Nouvelle_Base(a);
                    // The wizard's proposed planning name is read after the steps; it must match
                    // the description.
                    w_strPropose = a.txt_Nom_Planning.BoxText;
                });
                Assert.Equal("Atelier neuf", w_strPropose);
                Assert.False(w_oPlanning.FileInfo.Est_Fichier);
                // Added by hand for Dispose, since the wizard created this base.
                _oBases._colBases.Add(w_oPlanning.FileInfo.FilePath);
                var w_oRelu = new ClaAppPlanning(new claBag(), false);
                Assert.True(w_oRelu.Ouvrir(new claFileInfo { HostName = w_oPlanning.FileInfo.HostName, FilePath = w_oPlanning.FileInfo.FilePath }, null), w_oRelu.DerniereErreur);
                Assert.Equal("Atelier neuf", w_oRelu.FileInfo.Nom_Courant);
                // Egaux compares the window's planning with the one read back, table by table in
                // key order.
                BasesTests.Egaux(w_oPlanning, w_oRelu);
                w_oRelu.Fermer(false);

                // Ouverte ensuite par l'assistant d'ouverture, la base est une fois dans « Récents », sous sa description, et s'y rouvre.
                string w_strBase = w_oPlanning.FileInfo.FilePath;
                // The opening wizard reaches the same base through this computer's list.
                Fenetres(f =>
                {
                    if (f is frmDialogAssistantOuvrir w_Assistant)
                    {
                        w_Assistant.rdo_Ouvrir_Planning.Checked = true;
                        w_Assistant.btnSuivant.PerformClick();
                        w_Assistant.rdo_local.Checked = true;
                        w_Assistant.btnSuivant.PerformClick();
                        w_Assistant.cbo_ListeBases.SelectedIndex = ((IEnumerable<CalreVo.Data.claBaseSQLSERVER>)w_Assistant.cbo_ListeBases.DataSource).ToList().FindIndex(b => b.Nom_Base == w_strBase);
                        w_Assistant.btnOuvrir.PerformClick();
                    }
                    else
                        f.DialogResult = DialogResult.OK;
                }, () => Appeler(w_frm, "rbtMenu_Ouvrir_Click"));
                var w_oOuvert = w_frm.Planning;
                Assert.Equal(w_strBase, w_oOuvert.FileInfo.FilePath);
                var w_lstRecents = new List<string>();
                // The recent documents window lists each entry as its text, " | " and its second
                // column; the first entry is then chosen, and any other window is answered No.
                Fenetres(f =>
                {
                    if (f is frmFichiersRecents w_Recents)
                    {
                        w_lstRecents.AddRange(w_Recents.lvw_Documents.Items.Cast<ListViewItem>().Select(l => l.Text + " | " + l.SubItems[1].Text));
                        w_Recents.lvw_Documents.Items[0].Selected = true;
                        Tests.WinLayer.WinLayerTestHelper.Cliquer(w_Recents.btn_OK);
                    }
                    else
                        f.DialogResult = DialogResult.No;
                }, () => Appeler(w_frm, "rbtMenu_Recents_Click"));
                // A single entry: the base's description, then the machine name,
                // "\\SQLEXPRESS_VSW\\" and the base name. The save and the two openings did not
                // duplicate it.
                Assert.Equal(new[] { "Atelier neuf | " + Environment.MachineName + "\\SQLEXPRESS_VSW\\" + w_strBase }, w_lstRecents);
                // NotSame shows that the recent entry loaded a new planning object instead of
                // keeping the open one.
                Assert.NotSame(w_oOuvert, w_frm.Planning);
                Assert.Equal(w_strBase, w_frm.Planning.FileInfo.FilePath);
                Assert.Equal(eModeSaisie.Modification, w_frm.Planning.ModeSaisie);
            }
            finally
            {
                FenetrePrincipaleTests.Fermer(w_frm);
            }
        }

        /// <summary>
        /// La base p_strBase vue de l'administration : son verrou libre, ses sessions toutes terminées, puis, nulle
        /// connexion n'y restant, supprimée ; rend le nombre de ses sessions.
        /// </summary>
        private static int Sessions_Terminees(string p_strBase)
        {
            var w_oAdmin = new claAppAdminBase(new claBag()) { Serveur = Environment.MachineName };
            Assert.True(w_oAdmin.Ouvrir(p_strBase), w_oAdmin.ErrorMsg);
            // No lock may remain on the base once its window is closed.
            Assert.Equal("Aucun verrou", w_oAdmin.Lib_Lock);
            var w_dsSessions = new dsSysSession();
            w_oAdmin.Fill_Liste_Session(w_dsSessions, 0, DateTime.Today.AddDays(-1), DateTime.Today);
            // Assert.All also passes on an empty table, so the returned count lets the caller
            // require exactly one session.
            Assert.All(w_dsSessions.SYS_SESSION, r => Assert.True(r.FLAG_SESSION_TERMINEE));
            // The base is dropped here, so the caller must not use it afterwards.
            Assert.True(w_oAdmin.Supprimer_Base(p_strBase), w_oAdmin.ErrorMsg);
            return w_dsSessions.SYS_SESSION.Count;
        }

        [Fact]
        public void The_save_as_wizard_of_the_main_window_moves_a_file_planning_to_a_base_in_modification_exports_it_to_a_file_that_opens_equal_then_moves_it_to_another_base_and_every_session_ends()
        {
            var w_oPlanning = BasesTests.Nouveau_Planning("Export");
            string w_strSource = Path.Combine(_strDossier, "source.dpl2"), w_strFichier = Path.Combine(_strDossier, "export.dpl2");
            Assert.True(w_oPlanning.EnregistrerSous(new claFileInfo { Est_Fichier = true, FilePath = w_strSource }), w_oPlanning.DerniereErreur);
            frmMain w_frm = NouveauPlanningTests.Demarrer_Derriere_Licence();
            try
            {
                // The file is opened in the window first, so the first save moves a file planning
                // into a base.
                Tests.Gantt.GanttEcranTests.Repondre(DialogResult.OK, () => w_frm.Fichier_Ouvrir_DocumentRecent(new claFileInfo { Est_Fichier = true, FilePath = w_strSource }));
                // Le planning du fichier, enregistré dans une nouvelle base, y est en modification : la barre d'état le dit, le titre du Gantt nomme la base.
                Enregistrer_Sous(w_frm, Nouvelle_Base);
                string w_strPremiere = w_frm.Planning.FileInfo.FilePath;
                _oBases._colBases.Add(w_strPremiere);
                Assert.Equal(eModeSaisie.Modification, w_frm.Planning.ModeSaisie);
                Assert.Equal("Accès en modification", w_frm.rtxt_Statut_Acces.TextBoxText);
                // The single MDI child, the Gantt window, has the base name as its title.
                Assert.Equal(w_strPremiere, w_frm.MdiChildren.Single().Text);
                Assert.True(w_frm.Planning.Lock.Lock_Obtenu);

                // Exporté dans un fichier, qui s'ouvre égal, il reste dans sa base et dans sa session.
                int w_intSession = w_frm.Planning.Lock.Id_Session;
                Enregistrer_Sous(w_frm, a =>
                {
                    // rdo_Option_Export_DPL writes a file without moving the planning; the path
                    // goes into txt_Fichier_Export_Etape_2.
                    a.rdo_Option_Export_DPL.Checked = true;
                    a.btnSuivant.PerformClick();
                    a.txt_Fichier_Export_Etape_2.BoxText = w_strFichier;
                    a.btnSuivant.PerformClick();
                });
                Assert.Equal(w_intSession, w_frm.Planning.Lock.Id_Session);
                var w_oRelu = new ClaAppPlanning(new claBag(), false);
                Assert.True(w_oRelu.Ouvrir(new claFileInfo { Est_Fichier = true, FilePath = w_strFichier }, null), w_oRelu.DerniereErreur);
                BasesTests.Egaux(w_frm.Planning, w_oRelu);

                // Enregistré dans une autre base, il quitte la première ; la fenêtre fermée, chacune a sa seule session terminée, son verrou libre.
                Enregistrer_Sous(w_frm, Nouvelle_Base);
                // The second base, where the window's planning now is.
                string w_strSeconde = w_frm.Planning.FileInfo.FilePath;
                _oBases._colBases.Add(w_strSeconde);
                FenetrePrincipaleTests.Fermer(w_frm);
                // Each base must report one session, ended, and no lock.
                Assert.Equal(1, Sessions_Terminees(w_strPremiere));
                Assert.Equal(1, Sessions_Terminees(w_strSeconde));
            }
            finally
            {
                if (!w_frm.IsDisposed)
                    FenetrePrincipaleTests.Fermer(w_frm);
            }
        }

        [Fact]
        public void Recent_on_a_deleted_base_shows_the_open_error_closes_the_progress_window_and_offers_to_drop_it_from_the_list()
        {
            var w_oBase = _oBases.Enregistrer_Nouvelle_Base(BasesTests.Nouveau_Planning("Supprimée"));
            var w_oBag = new claBag();
            frmMain w_frm = FenetrePrincipaleTests.Demarrer(w_oBag);
            try
            {
                // La base, dans les documents récents, est supprimée par l'administration.
                w_oBag.UserGlobalSettings.AddDocRecent(new claFileInfo { HostName = w_oBase.HostName, FilePath = w_oBase.FilePath, Nom_Courant = "Supprimée" });
                // The recent entry added above points at the base, which is dropped here; its
                // Nom_Courant is the name the removal question quotes.
                var w_oAdmin = new claAppAdminBase(new claBag()) { Serveur = Environment.MachineName };
                Assert.True(w_oAdmin.Supprimer_Base(w_oBase.FilePath), w_oAdmin.ErrorMsg);
                var w_lstMessages = new List<string>();
                var w_lstFenetres = Fenetres(f =>
                {
                    if (f is frmFichiersRecents w_Recents)
                    {
                        w_Recents.lvw_Documents.Items[0].Selected = true;
                        Tests.WinLayer.WinLayerTestHelper.Cliquer(w_Recents.btn_OK);
                        return;
                    }
                    // frmErreurSimple is not a message box, so Message gives null and the text of
                    // its first Label is used instead.
                    w_lstMessages.Add(Message(f) ?? f.Controls.OfType<Label>().First().Text);
                    // Yes to every window, so the removal question takes the entry off the recent
                    // list.
                    f.DialogResult = DialogResult.Yes;
                }, () => Menu(w_frm, "rbtMenu_Recents").PerformClick());
                // Exactly three windows: the recent list, the open error and the removal question.
                Assert.Equal(new[] { "frmFichiersRecents", "frmErreurSimple", "MessageBoxForm" }, w_lstFenetres);
                Assert.Contains(w_oBase.FilePath, w_lstMessages[0]);
                Assert.Equal("Désirez-vous supprimer le document 'Supprimée' de la liste des documents récents ?", w_lstMessages[1]);
                Assert.Empty(w_oBag.UserGlobalSettings.BasesRecentes);
                // After the failed opening, the progress window is hidden again and the ribbon is
                // usable, with no planning loaded.
                Assert.False(w_oBag.Progression.Visible);
                Assert.Null(w_frm.Planning);
                Assert.True(w_frm.ribMain.Enabled);
            }
            finally
            {
                FenetrePrincipaleTests.Fermer(w_frm);
            }
        }

        [Fact]
        public void Save_to_a_base_deleted_underneath_shows_the_error_of_the_save()
        {
            var w_oBase = _oBases.Enregistrer_Nouvelle_Base(BasesTests.Nouveau_Planning("Enregistrement"));
            frmMain w_frm = FenetrePrincipaleTests.Demarrer(new claBag());
            try
            {
                Tests.Gantt.GanttEcranTests.Repondre(DialogResult.OK, () => w_frm.Fichier_Ouvrir_DocumentRecent(new claFileInfo { HostName = w_oBase.HostName, FilePath = w_oBase.FilePath }));
                // L'administration lève son verrou et supprime la base ; une tâche modifiée est enregistrée.
                var w_oAdmin = new claAppAdminBase(new claBag()) { Serveur = Environment.MachineName };
                // && runs the steps in order and stops at the first failure: open the base, remove
                // the window's lock, drop the base.
                Assert.True(w_oAdmin.Ouvrir(w_oBase.FilePath) && w_oAdmin.Supprimer_Verrou() && w_oAdmin.Supprimer_Base(w_oBase.FilePath), w_oAdmin.ErrorMsg);
                // A changed task gives the save something to write.
                w_frm.Planning.dsTache.TACHE.Rows[0]["LIB_TACHE"] = "OF modifié";
                var w_lstMessages = new List<string>();
                Fenetres(f =>
                {
                    w_lstMessages.Add(Message(f));
                    f.DialogResult = DialogResult.OK;
                }, () => Menu(w_frm, "rbtMenu_Enregistrer").PerformClick());
                // The one message shown is exactly the planning's DerniereErreur, which names the
                // dropped base.
                Assert.Equal(new[] { w_frm.Planning.DerniereErreur }, w_lstMessages);
                Assert.Contains(w_oBase.FilePath, w_lstMessages[0]);
            }
            finally
            {
                FenetrePrincipaleTests.Fermer(w_frm);
            }
        }

        [Fact]
        public void A_base_saved_by_the_save_as_wizard_opens_first_thing_in_its_display_mode_each_task_on_its_machine_s_row_without_colour_warning()
        {
            // Un planning d'une machine d'une section, une tâche, de type Service (un planning d'ordonnancement met en œuvre les temps de transition, que seule une licence intégrale enregistre) ; l'assistant d'enregistrement écrit son administrateur, sans mode d'affichage par défaut.
            var w_oPlanning = new ClaAppPlanning(new claBag(), false);
            w_oPlanning.Nouveau(eTypePlanning.Service);
            w_oPlanning.Creation_Enregistrements_Base();
            // One group, ATELIER, and its resource M1; the group table is merged into the resource
            // dataset so M1's COD_GROUPE_RESSOURCE has a matching group row there.
            w_oPlanning.dsGroupeRessource.GROUPE_RESSOURCE.Rows.Add(w_oPlanning.dsGroupeRessource.GROUPE_RESSOURCE.NewRow().Remplir(("COD_GROUPE_RESSOURCE", "ATELIER"), ("LIB_GROUPE_RESSOURCE", "Atelier")));
            w_oPlanning.dsRessource.GROUPE_RESSOURCE.Merge(w_oPlanning.dsGroupeRessource.GROUPE_RESSOURCE);
            w_oPlanning.dsRessource.RESSOURCE.Rows.Add(w_oPlanning.dsRessource.RESSOURCE.NewRow().Remplir(("COD_RESSOURCE", "M1"), ("LIB_RESSOURCE", "Machine M1"), ("COD_GROUPE_RESSOURCE", "ATELIER")));
            // One two-hour task on M1, added through AddTACHERow.
            var w_Tache = w_oPlanning.dsTache.TACHE.InitNewRow(1);
            w_Tache.COD_RESSOURCE = "M1";
            w_Tache.COD_GROUPE_RESSOURCE = "ATELIER";
            w_Tache.DATE_DEBUT_TACHE = new DateTime(2024, 3, 4, 8, 0, 0);
            w_Tache.DATE_FIN_TACHE = w_Tache.DATE_DEBUT_TACHE.AddHours(2);
            w_oPlanning.dsTache.TACHE.AddTACHERow(w_Tache);
            w_oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.Information, eSousChapitreSysRegistre_Information.Base, eCleSysRegistre_Information_Base.Description, "Atelier");
            // Initialisation_Memoire comes after every row is in, as in Nouveau_Planning.
            w_oPlanning.Initialisation_Memoire();
            // Ouvert d'un fichier dans une première fenêtre, il y est enregistré dans une nouvelle base ; la fenêtre est fermée.
            string w_strSource = Path.Combine(_strDossier, "atelier.dpl2");
            Assert.True(w_oPlanning.EnregistrerSous(new claFileInfo { Est_Fichier = true, FilePath = w_strSource }), w_oPlanning.DerniereErreur);
            frmMain w_frmSource = NouveauPlanningTests.Demarrer_Derriere_Licence();
            Tests.Gantt.GanttEcranTests.Repondre(DialogResult.OK, () => w_frmSource.Fichier_Ouvrir_DocumentRecent(new claFileInfo { Est_Fichier = true, FilePath = w_strSource }));
            // The wizard saves to a new base; the window is then closed, leaving the base free for
            // the next window.
            Enregistrer_Sous(w_frmSource, Nouvelle_Base);
            claFileInfo w_oBase = w_frmSource.Planning.FileInfo;
            _oBases._colBases.Add(w_oBase.FilePath);
            FenetrePrincipaleTests.Fermer(w_frmSource);
            // A new window whose first opened planning is the base.
            frmMain w_frm = FenetrePrincipaleTests.Demarrer(new claBag());
            try
            {
                // Premier planning ouvert de la fenêtre : le seul message est celui de la licence.
                var w_lstTitres = new List<string>();
                // Every modal window's title is recorded and the window answered OK.
                Fenetres(f =>
                {
                    w_lstTitres.Add(f.Text);
                    f.DialogResult = DialogResult.OK;
                }, () => w_frm.Fichier_Ouvrir_DocumentRecent(new claFileInfo { HostName = w_oBase.HostName, FilePath = w_oBase.FilePath }));
                Assert.Equal(new[] { "DirectPlanning 4" }, w_lstTitres);
                // The status strip shows the default view as the display mode.
                Assert.Equal("Vue : Défaut", w_frm.tss_Affichage.Text);
                // Gantt node "1", the task, sits under the row labelled with resource M1's name.
                Assert.Equal("Machine M1", FenetrePrincipaleTests.Gantt(w_frm).Gantt.GetNodeByID("1").SuperGroup.Name);
            }
            finally
            {
                FenetrePrincipaleTests.Fermer(w_frm);
            }
        }
    }
}
