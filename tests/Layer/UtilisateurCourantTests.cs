/*
 * Checks the current user chosen when a planning file is opened: a file is saved with three
 * SYS_USER rows, then reopened under different logins set on claBag.LoginUser, and
 * Utilisateur_Courant is tested for restricted access, access level and roles. The second test
 * stores the main window bounds for one user, saves them into the file and reads them back for
 * that user only, while checking they do not count as a change to the planning data. Each test
 * deletes its file in a finally block because the file is written to the shared temp folder.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DirectPlanning;
using DirectPlanning.AppLayer;
using Xunit;

namespace Tests.Layer
{
    public class UtilisateurCourantTests
    {
        private static string Fichier_Avec_Utilisateurs()
        {
            var w_oPlanning = FichierDPTests.Planning_Exemple();
            var w_oUsers = w_oPlanning.dsSysUser.SYS_USER;
            // Each tuple is ID, login, access level and active flag: admin and parti have level 4,
            // lecteur level 2, and parti is inactive.
            foreach (var w_Def in new[] { Tuple.Create(1, "admin", (short)4, true), Tuple.Create(2, "lecteur", (short)2, true), Tuple.Create(3, "parti", (short)4, false) })
            {
                var w_oUser = w_oUsers.NewSYS_USERRow();
                w_oUser.ID_USER = w_Def.Item1;
                w_oUser.LOGIN = w_Def.Item2;
                w_oUser.NIVEAU_ACCES_PLANNING = w_Def.Item3;
                // Level 4 users get the privilege mask 31, the others only Consultation.
                w_oUser.PRIVILEGES = w_Def.Item3 == 4 ? 31L : (long)ePrivilegesUtilisateur.Consultation;
                w_oUser.FLAG_ACTIF = w_Def.Item4;
                w_oUsers.AddSYS_USERRow(w_oUser);
            }
            var w_strFichier = Path.Combine(Path.GetTempPath(), "dp-users-" + Guid.NewGuid().ToString("N") + ".dpl2");
            Assert.True(w_oPlanning.EnregistrerSous(new claFileInfo { Est_Fichier = true, FilePath = w_strFichier }));
            return w_strFichier;
        }

        private static ClaAppPlanning Ouvrir(string p_strFichier, string p_strLogin)
        {
            // The login is read from the bag when the planning opens, so each call gives the same
            // file a different current user.
            var w_oBag = new claBag { LoginUser = p_strLogin };
            var w_oPlanning = new ClaAppPlanning(w_oBag, false);
            w_oPlanning.Ouvrir(new claFileInfo { Est_Fichier = true, FilePath = p_strFichier }, null, false);
            return w_oPlanning;
        }

        [Fact]
        public void The_user_who_opens_the_planning_gets_the_rights_of_his_login()
        {
            var w_strFichier = Fichier_Avec_Utilisateurs();
            try
            {
                // ADMIN in capitals still reaches the admin row, so the login match ignores case.
                var w_oAdmin = Ouvrir(w_strFichier, "ADMIN").Utilisateur_Courant;
                Assert.False(w_oAdmin.Test_Acces_Restreint());
                Assert.True(w_oAdmin.Test_Niveau_Acces(eNiveauAccesUtilisateur.Modification));
                Assert.True(w_oAdmin.Test_Role(ePrivilegesUtilisateur.Tout_Planifier));
                var w_oLecteur = Ouvrir(w_strFichier, "lecteur").Utilisateur_Courant;
                Assert.True(w_oLecteur.Test_Acces_Restreint());
                Assert.False(w_oLecteur.Test_Niveau_Acces(eNiveauAccesUtilisateur.Modification));
                Assert.False(w_oLecteur.Test_Role(ePrivilegesUtilisateur.Tout_Planifier));
                // An inactive user is denied even level 1, and an unknown login does not even get
                // Consultation.
                Assert.False(Ouvrir(w_strFichier, "parti").Utilisateur_Courant.Test_Niveau_Acces((eNiveauAccesUtilisateur)1));
                Assert.False(Ouvrir(w_strFichier, "inconnu").Utilisateur_Courant.Test_Role(ePrivilegesUtilisateur.Consultation));
            }
            finally
            {
                File.Delete(w_strFichier);
            }
        }

        [Fact]
        public void The_main_window_preference_is_kept_per_user_with_the_planning_and_asks_for_no_save()
        {
            var w_strFichier = Fichier_Avec_Utilisateurs();
            try
            {
                var w_oPlanning = Ouvrir(w_strFichier, "admin");
                // With no stored preference the window mode reads as Maximized.
                Assert.Equal(FormWindowState.Maximized, w_oPlanning.Utilisateur_Courant.GetPreferenceFenetrePrincipale(eCleSysRegistreUtilisateur_Fenetre_Principale.Mode_Affichage_Fenetre_Principale));
                // StartPosition Manual keeps the given Bounds, so 640 is the width recorded.
                using (var w_frm = new Form { StartPosition = FormStartPosition.Manual, Bounds = new System.Drawing.Rectangle(40, 50, 640, 480) })
                {
                    // The form is copied to a plain local because SetPreferenceFenetrePrincipale
                    // takes it by ref and a using variable is read-only.
                    var w_oFenetre = (Form)w_frm;
                    w_oPlanning.Utilisateur_Courant.SetPreferenceFenetrePrincipale(ref w_oFenetre);
                }
                // HasChanges(false) leaves out the user preferences while HasChanges(true) counts
                // them, so the window change alone asks for no save yet is still written by
                // Enregistrer.
                Assert.False(w_oPlanning.HasChanges(false));
                Assert.True(w_oPlanning.HasChanges(true));
                Assert.True(w_oPlanning.Enregistrer(false));

                Assert.Equal(640, Ouvrir(w_strFichier, "admin").Utilisateur_Courant.GetPreferenceFenetrePrincipale(eCleSysRegistreUtilisateur_Fenetre_Principale.Width));
                // Another user reopening the file gets 0, the value of a preference never stored.
                Assert.Equal(0, Ouvrir(w_strFichier, "lecteur").Utilisateur_Courant.GetPreferenceFenetrePrincipale(eCleSysRegistreUtilisateur_Fenetre_Principale.Width));
            }
            finally
            {
                File.Delete(w_strFichier);
            }
        }
    }
}
