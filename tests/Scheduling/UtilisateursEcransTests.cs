/*
 * Checks the users list window against a planning's user table. A blank scheduling planning gets
 * its base records and one extra user at access level 2. The list form is then configured in
 * modification mode, and its private data view must hold every user row, with the access level
 * shown as text. The test then runs the list's private new-user action, fills in the detail window
 * from a callback that receives each form that opens, and checks that the new user reaches both
 * the user table and the same live view.
 */
using System.Linq;
using System.Windows.Forms;
using DirectPlanning;
using DirectPlanning.AppLayer;
using DirectPlanning.WinLayer;
using Xunit;

namespace Tests.Scheduling
{
    /// <summary>
    /// La liste des utilisateurs comme frmMain l'ouvre (rbtConfiguration_Utilisateurs) : ses colonnes, nommées
    /// sans égard à la casse (« Id_User », « SUP_Niveau_Acces_Planning »), les utilisateurs du planning et leur
    /// niveau d'accès.
    /// </summary>
    public class UtilisateursEcransTests
    {
        [Fact]
        public void The_users_list_shows_the_planning_users_with_their_access_level()
        {
            var w_oPlanning = new ClaAppPlanning(new claBag(), false);
            w_oPlanning.Nouveau(eTypePlanning.eOrdonnancement);
            // The count check below compares with the table's own count rather than with one, so
            // it holds whatever user rows this step creates.
            w_oPlanning.Creation_Enregistrements_Base();
            var w_User = w_oPlanning.dsSysUser.SYS_USER.NewSYS_USERRow();
            w_User.ID_USER = 77;
            w_User.LOGIN = "dupont";
            w_User.NOM = "Dupont";
            w_User.FLAG_ACTIF = true;
            // Level 2 is the stored value that the list must render as the restricted-modification
            // label asserted below.
            w_User.NIVEAU_ACCES_PLANNING = 2;
            w_oPlanning.dsSysUser.SYS_USER.AddSYS_USERRow(w_User);
            using (var w_frm = new frmListeUtilisateur(w_oPlanning.Bag, w_oPlanning))
            {
                w_frm.Formulaire_Configurer(eModeSaisie.Modification);
                // The field is private to the base list class, so it is looked up on that type:
                // reflection with NonPublic does not return private fields declared in a base
                // class when asked on the derived type.
                var w_dv = (System.Data.DataView)typeof(frmAdvListeRoot).GetField("_dv_Liste", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(w_frm);
                Assert.Equal(w_oPlanning.dsSysUser.SYS_USER.Count, w_dv.Count);
                // Assert.Single fails if the login appears more than once, so a duplicate row
                // added by the form would also be caught.
                var w_Ligne = Assert.Single(w_dv.Cast<System.Data.DataRowView>(), r => "dupont".Equals(r["LOGIN"]));
                Assert.Equal("Accès en modification restreinte", w_Ligne["SUP_NIVEAU_ACCES_PLANNING"]);

                // Un utilisateur créé par le détail (Nouveau) : login, nom, niveau d'accès, un droit, OK.
                w_frm.Show();
                // Captured by the callback so that the expected privilege value comes from the
                // checkbox's own Tag rather than from a constant.
                object w_Droit = null;
                var w_lstTypes = Tests.Start.FenetrePrincipaleTests.Fenetres(f =>
                {
                    // Any other window opened during the action is given OK as its result so the
                    // action can go on.
                    if (!(f is frmDetailUtilisateur w_Detail))
                    {
                        f.DialogResult = DialogResult.OK;
                        return;
                    }
                    w_Detail.txt_Login.BoxText = "martin";
                    w_Detail.txt_Nom.BoxText = "Martin";
                    w_Detail.txt_Password_Nouveau.BoxText = "secret";
                    w_Detail.txt_Password_Confirme.BoxText = "secret";
                    // Only privilege 1 is left checked, so PRIVILEGES must equal exactly that
                    // box's Tag converted to a number.
                    w_Detail.rdo_Niveau_1.Checked = true;
                    foreach (var w_Case in new[] { w_Detail.chk_Privilege_2, w_Detail.chk_Privilege_3, w_Detail.chk_Privilege_4, w_Detail.chk_Privilege_5 })
                        w_Case.Checked = false;
                    w_Detail.chk_Privilege_1.Checked = true;
                    w_Droit = w_Detail.chk_Privilege_1.Tag;
                    w_Detail.btn_OK.PerformClick();
                    // If OK leaves the detail on screen, it is closed so that the action can
                    // return.
                    if (w_Detail.Visible)
                        w_Detail.Close();
                }, () => typeof(frmListeUtilisateur).GetMethod("Action_Nouveau", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(w_frm, null));
                Assert.Contains(typeof(frmDetailUtilisateur), w_lstTypes);
                var w_Martin = Assert.Single(w_oPlanning.dsSysUser.SYS_USER, u => u.LOGIN == "martin");
                Assert.Equal("Martin", w_Martin.NOM);
                // Tag is an object, so it is converted to the Int64 type of the column before the
                // comparison.
                Assert.Equal(System.Convert.ToInt64(w_Droit), w_Martin.PRIVILEGES);
                // The view was read before the action; because a DataView tracks its table, the
                // added row must show up in it without a reload.
                Assert.Single(w_dv.Cast<System.Data.DataRowView>(), r => "martin".Equals(r["LOGIN"]));
            }
        }
    }
}
