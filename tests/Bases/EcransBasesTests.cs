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
        private readonly string _strAncien = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
        private readonly string _strDossier = Path.Combine(Path.GetTempPath(), "dp-ecrans-bases-" + Guid.NewGuid().ToString("N"));
        private readonly BasesTests _oBases = new BasesTests();

        public EcransBasesTests()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _strDossier);
            Directory.CreateDirectory(_strDossier);
        }

        public void Dispose()
        {
            _oBases.Dispose();
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _strAncien);
            Directory.Delete(_strDossier, true);
        }

        private static IEnumerable<Control> Controles(Control p_Parent)
        {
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
            Controles(p_Boite).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = p_strFichier;
            ((Button)p_Boite.AcceptButton).PerformClick();
        }

        /// <summary>
        /// Lance p_Action ; chaque fenêtre modale est passée à p_Reponse, après la fin du tic qui l'a trouvée
        /// (une fenêtre qu'elle ouvre à son tour est ainsi trouvée aussi). Rend les noms de leurs types.
        /// </summary>
        internal static List<string> Fenetres(Action<Form> p_Reponse, Action p_Action)
        {
            return FenetrePrincipaleTests.Fenetres(f => f.BeginInvoke((Action)(() => p_Reponse(f))), p_Action).Select(t => t.Name).ToList();
        }

        private static void Appeler(frmMain p_frm, string p_strMethode)
        {
            typeof(frmMain).GetMethod(p_strMethode, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(p_frm, new object[] { null, EventArgs.Empty });
        }

        [Fact]
        public void The_open_wizard_of_the_main_window_opens_a_planning_file_then_a_base_of_this_computer()
        {
            var w_oPlanning = BasesTests.Nouveau_Planning("Ouverture");
            string w_strFichier = Path.Combine(_strDossier, "ouverture.dpl2");
            Assert.True(w_oPlanning.EnregistrerSous(new claFileInfo { Est_Fichier = true, FilePath = w_strFichier }), w_oPlanning.DerniereErreur);
            var w_oBase = _oBases.Enregistrer_Nouvelle_Base(BasesTests.Nouveau_Planning("Ouverture d'une base"));

            frmMain w_frm = FenetrePrincipaleTests.Demarrer(new claBag());
            try
            {
                // Un fichier DirectPlanning 4 : le choix du fichier, puis le message de l'absence de licence.
                var w_lstFenetres = Fenetres(f =>
                {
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
                Assert.Equal("frmDialogAssistantOuvrir", w_lstFenetres[0]);
                Assert.Equal(w_strFichier, w_frm.Planning.FileInfo.FilePath);
                Assert.Equal(3, w_frm.Planning.dsTache.TACHE.Count);

                // Une base de cet ordinateur : la liste des bases du serveur, celle du planning choisie, Ouvrir.
                w_lstFenetres = Fenetres(f =>
                {
                    if (f is frmDialogAssistantOuvrir w_Assistant)
                    {
                        w_Assistant.rdo_Ouvrir_Planning.Checked = true;
                        w_Assistant.btnSuivant.PerformClick();
                        w_Assistant.rdo_local.Checked = true;
                        w_Assistant.btnSuivant.PerformClick();
                        var w_lstBases = ((IEnumerable<CalreVo.Data.claBaseSQLSERVER>)w_Assistant.cbo_ListeBases.DataSource).ToList();
                        w_Assistant.cbo_ListeBases.SelectedIndex = w_lstBases.FindIndex(b => b.Nom_Base == w_oBase.FilePath);
                        w_Assistant.btnOuvrir.PerformClick();
                    }
                    else
                        f.DialogResult = DialogResult.OK;
                }, () => Appeler(w_frm, "rbtMenu_Ouvrir_Click"));
                Assert.Equal("frmDialogAssistantOuvrir", w_lstFenetres[0]);
                Assert.False(w_frm.Planning.FileInfo.Est_Fichier);
                Assert.Equal(w_oBase.FilePath, w_frm.Planning.FileInfo.FilePath);
                Assert.Equal(eModeSaisie.Modification, w_frm.Planning.ModeSaisie);
                Assert.Equal(3, w_frm.Planning.dsTache.TACHE.Count);
            }
            finally
            {
                FenetrePrincipaleTests.Fermer(w_frm);
            }
        }
            [Fact]
        public void A_user_created_from_the_main_window_starts_at_the_consultation_level_with_no_right()
        {
            using (var w_oTest = new Tests.Config.RubanTestHelper())
            {
                var w_lstMessages = new List<string>();
                bool w_blnConsultation = false, w_blnUnDroit = true;
                var w_lstFenetres = Fenetres(f =>
                {
                    if (f is frmListeUtilisateur w_Liste)
                    {
                        typeof(frmListeUtilisateur).GetMethod("Action_Nouveau", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(w_Liste, null);
                        w_Liste.Close();
                    }
                    else if (f is frmDetailUtilisateur w_Detail)
                    {
                        w_blnConsultation = w_Detail.rdo_Niveau_4.Checked;
                        w_blnUnDroit = new[] { w_Detail.chk_Privilege_1, w_Detail.chk_Privilege_2, w_Detail.chk_Privilege_3, w_Detail.chk_Privilege_4, w_Detail.chk_Privilege_5 }.Any(c => c.Checked);
                        w_Detail.txt_Login.BoxText = "lecteur";
                        w_Detail.txt_Nom.BoxText = "Lecteur";
                        w_Detail.txt_Password_Nouveau.BoxText = "secret";
                        w_Detail.txt_Password_Confirme.BoxText = "secret";
                        w_Detail.btn_OK.PerformClick();
                    }
                    else
                    {
                        w_lstMessages.Add(string.Join(" ", Controles(f).Select(c => c.Text)));
                        f.DialogResult = DialogResult.OK;
                    }
                }, () => Appeler(w_oTest.Fenetre, "rbtConfiguration_Utilisateurs_Click"));
                Assert.Equal(new[] { "frmListeUtilisateur", "frmDetailUtilisateur" }, w_lstFenetres.Where(n => n.StartsWith("frm")));
                Assert.Empty(w_lstMessages);
                Assert.True(w_blnConsultation);
                Assert.False(w_blnUnDroit);
                var w_Lecteur = Assert.Single(w_oTest.Fenetre.Planning.dsSysUser.SYS_USER, u => u.LOGIN == "lecteur");
                Assert.Equal(1, w_Lecteur.NIVEAU_ACCES_PLANNING);
                Assert.Equal(0L, w_Lecteur.PRIVILEGES);
            }
        }
            [Fact]
        public void The_administration_from_the_main_window_chooses_this_computer_logs_in_shows_a_base_its_sessions_and_deletes_it()
        {
            var w_oMaster = new claAppBaseMaster(new claBag(), Environment.MachineName);
            Assert.True(w_oMaster.Connexion(true), w_oMaster.ErrorMsg);
            Assert.True(w_oMaster.Sauver_Admin_Password("secret"), w_oMaster.ErrorMsg);
            w_oMaster.Terminer();
            var w_oBase = _oBases.Enregistrer_Nouvelle_Base(BasesTests.Nouveau_Planning("Administration"));
            var w_oSession = new ClaAppPlanning(new claBag(), false);
            Assert.True(w_oSession.Ouvrir(new claFileInfo { HostName = w_oBase.HostName, FilePath = w_oBase.FilePath }, null), w_oSession.DerniereErreur);
            w_oSession.Fermer(false);
            string w_strAffiche = "[" + w_oBase.FilePath.Substring(DirectPlanning.DataLayer.claDataBasePlanning.PREFIXE_BASES.Length) + "] Administration";

            frmMain w_frm = FenetrePrincipaleTests.Demarrer(new claBag());
            try
            {
                string w_strDescription = null, w_strUtilisateurSession = null;
                int w_intSessions = -1;
                bool w_blnListeeAvant = false, w_blnListeeApres = true;
                var w_lstFenetres = Fenetres(f =>
                {
                    switch (f)
                    {
                        case frmAdminSelectionServeur w_Serveur:
                            w_Serveur.rdo_Serveur_Local.Checked = true;
                            w_Serveur.btn_OK.PerformClick();
                            break;
                        case frmAdminLogin w_Login:
                            w_Login.txt_Password.BoxText = "secret";
                            w_Login.txt_Confirm.BoxText = "secret";
                            w_Login.btn_Ok.PerformClick();
                            break;
                        case frmAdminBases w_Bases:
                            w_blnListeeAvant = w_Bases.lst_BasesLocales.Items.Contains(w_strAffiche);
                            w_Bases.lst_BasesLocales.SelectedItem = w_strAffiche;
                            w_strDescription = w_Bases.txt_DescriptionBase.BoxText;
                            w_Bases.btn_AdminBase.PerformClick();
                            w_Bases.chk_Supprimer.Checked = true;
                            w_Bases.btn_SupprimerBase.PerformClick();
                            w_blnListeeApres = w_Bases.lst_BasesLocales.Items.Contains(w_strAffiche);
                            w_Bases.btn_Fermer.PerformClick();
                            break;
                        case frmAdminDetailBase w_Detail:
                            w_intSessions = ((System.Data.DataView)w_Detail.gri_ListeSession.DataSource).Count;
                            w_Detail.pop_ts_ModifierSession.PerformClick();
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
                            f.DialogResult = DialogResult.Yes;
                            break;
                    }
                }, () => Appeler(w_frm, "rbtMenu_Administrer_Click"));
                Assert.Equal(new[] { "frmAdminSelectionServeur", "frmAdminLogin", "frmAdminBases", "frmAdminDetailBase", "frmAdminDetailSession", "frmDialogBaseSupprimer" }, w_lstFenetres.Where(n => n.StartsWith("frm")));
                Assert.True(w_blnListeeAvant);
                Assert.Equal("Administration", w_strDescription);
                Assert.Equal(1, w_intSessions);
                Assert.Equal(Environment.MachineName, w_strUtilisateurSession);
                Assert.False(w_blnListeeApres);
            }
            finally
            {
                FenetrePrincipaleTests.Fermer(w_frm);
            }
        }
    }
}
