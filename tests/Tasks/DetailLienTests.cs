using DirectPlanning;
using DirectPlanning.AppLayer;
using DirectPlanning.WinLayer;
using Xunit;
using static Tests.WinLayer.WinLayerTestHelper;

namespace Tests.Tasks
{
    public class DetailLienTests
    {
        private static ClaAppPlanning PlanningDeuxTaches()
        {
            var w_oPlanning = Planning();
            foreach (long w_Id in new long[] { 1, 2 })
            {
                var w_Row = w_oPlanning.dsTache.TACHE.InitNewRow(w_Id);
                w_Row.DUREE_PASSAGE_PREVUE = 120;
                w_oPlanning.dsTache.TACHE.AddTACHERow(w_Row);
            }
            return w_oPlanning;
        }

        [Fact]
        public void A_new_link_with_overlap_is_stored_as_a_negative_duration()
        {
            var w_oPlanning = PlanningDeuxTaches();
            using (var w_frm = new frmDetailLien2(w_oPlanning.Bag, w_oPlanning, null))
            {
                Assert.True(w_frm.Formulaire_Configurer(eModeSaisie.Ajout, 1, 2, 1));
                Assert.True(w_frm.rdo_Decalage.Checked);
                w_frm.rdo_Chevauchement.Checked = true;
                Assert.Equal(120, w_frm.txt_Duree_Min_Debut_Chevauchement.Valeur);
                w_frm.txt_Duree_Max_Chevauchement.Valeur = 30;
                Cliquer(w_frm.btn_OK);
            }

            var w_Lien = w_oPlanning.dsLien.LIEN.FindByID_TACHE_SOURCEID_TACHE_DESTINATIONTYPE_LIEN(1, 2, 1);
            Assert.Equal(-30, w_Lien.DUREE_LIEN);
        }

        [Fact]
        public void An_existing_overlap_shows_the_start_left_before_it()
        {
            var w_oPlanning = PlanningDeuxTaches();
            var w_Lien = w_oPlanning.dsLien.LIEN.InitNewRow(1, 2, 1);
            w_Lien.DUREE_LIEN = -30;
            w_oPlanning.dsLien.LIEN.AddLIENRow(w_Lien);
            using (var w_frm = new frmDetailLien2(w_oPlanning.Bag, w_oPlanning, null))
            {
                Assert.True(w_frm.Formulaire_Configurer(eModeSaisie.Modification, 1, 2, 1));
                Assert.True(w_frm.rdo_Chevauchement.Checked);
                Assert.Equal(90, w_frm.txt_Duree_Min_Debut_Chevauchement.Valeur);
                w_frm.rdo_Decalage.Checked = true;
                w_frm.txt_Duree_Decalage.Valeur = 15;
                Cliquer(w_frm.btn_OK);
            }

            Assert.Equal(15, w_Lien.DUREE_LIEN);
        }

        [Fact]
        public void A_second_link_between_the_same_tasks_is_refused()
        {
            var w_oPlanning = PlanningDeuxTaches();
            var w_oLien = new claAppGestionLien(w_oPlanning.Bag, w_oPlanning) { Active_Evenement_Message = false };
            int w_NumChamp = -1;

            w_oLien.Ajouter(1, 2);
            Assert.True(w_oLien.Valider(ref w_NumChamp));
            Assert.True(w_oLien.Enregistrer());
            w_oLien.Ajouter(1, 2);
            Assert.False(w_oLien.Valider(ref w_NumChamp));
            Assert.Equal(1, w_NumChamp);
            Assert.Equal(1, w_oPlanning.dsLien.LIEN.Count);
        }
    }
}
