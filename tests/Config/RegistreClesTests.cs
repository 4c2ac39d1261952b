using DirectPlanning;
using DirectPlanning.AppLayer;
using Xunit;
using static Tests.WinLayer.WinLayerTestHelper;

namespace Tests.Config
{
    /// <summary>Une préférence qu'un écran écrit est relue, sous la même clé, par l'écran qui s'en sert.</summary>
    public class RegistreClesTests
    {
        /// <summary>
        /// frmDetailTache garde l'onglet choisi sous (0, 3, 1) et s'ouvre sur celui de (Fenêtres, DPDetailsTacheInfo,
        /// Page_Ouverture) ; la fiche elle-même ne se construit pas sous Mono (WindowsFormsIntegration).
        /// </summary>
        [Fact]
        public void The_tab_chosen_in_the_task_detail_is_the_tab_it_opens_on_next_time()
        {
            var w_oPlanning = Planning();
            var w_Row = w_oPlanning.dsSysUser.SYS_USER.NewSYS_USERRow();
            w_Row.ID_USER = 0;
            w_Row.LOGIN = "admin";
            w_oPlanning.dsSysUser.SYS_USER.AddSYS_USERRow(w_Row);
            var w_oUser = new claUser(w_oPlanning.Bag, w_Row);
            w_oUser.EstCourant(w_oPlanning);
            w_oUser.SetPreference((eChapitreSysRegistreUtilisateur)0, (eSousChapitreSysRegistreUtilisateur)3, (eCleSysRegistreUtilisateur_Fenetre_Detail_Tache)1, 5);
            w_oUser.Sauvegarder(w_oUser.ClasseGestion.Enregistrement, w_oPlanning.dsSysUser);
            Assert.Equal(5, (int)w_oUser.GetPreference(eChapitreSysRegistreUtilisateur.Fenêtres, eSousChapitreSysRegistreUtilisateur.DPDetailsTacheInfo, eCleSysRegistreUtilisateur_Fenetre_Detail_Tache.Page_Ouverture));
        }
    }
}
