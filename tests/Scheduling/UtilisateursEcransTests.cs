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
    /// sans égard à la casse (« Id_User », « SUP_Niveau_Acces_Planning »), et les utilisateurs du planning.
    /// </summary>
    public class UtilisateursEcransTests
    {
        [Fact]
        public void The_users_list_opens_with_its_columns_and_shows_the_planning_users()
        {
            var w_oPlanning = new ClaAppPlanning(new claBag(), false);
            w_oPlanning.Nouveau(eTypePlanning.eOrdonnancement);
            w_oPlanning.Creation_Enregistrements_Base();
            var w_User = w_oPlanning.dsSysUser.SYS_USER.NewSYS_USERRow();
            w_User.ID_USER = 77;
            w_User.LOGIN = "dupont";
            w_User.NOM = "Dupont";
            w_User.FLAG_ACTIF = true;
            w_oPlanning.dsSysUser.SYS_USER.AddSYS_USERRow(w_User);
            using (var w_frm = new frmListeUtilisateur(w_oPlanning.Bag, w_oPlanning))
            {
                w_frm.Formulaire_Configurer(eModeSaisie.Modification);
                var w_dv = (System.Data.DataView)typeof(frmAdvListeRoot).GetField("_dv_Liste", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(w_frm);
                Assert.Equal(w_oPlanning.dsSysUser.SYS_USER.Count, w_dv.Count);
                Assert.Contains(w_dv.Cast<System.Data.DataRowView>(), r => "dupont".Equals(r["LOGIN"]));
            }
        }
    }
}
