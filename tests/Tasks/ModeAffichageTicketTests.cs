/*
 * Loads display mode 1 and checks that flagging only marker 3 does not put markers beside the
 * ticket, while flagging marker 7 does. Loading mode 2, which has no row, fails.
 */
using DirectPlanning;
using Xunit;
using static Tests.WinLayer.WinLayerTestHelper;

namespace Tests.Tasks
{
    public class ModeAffichageTicketTests
    {
        [Fact]
        public void Only_markers_6_to_10_put_markers_beside_the_ticket_and_an_unknown_mode_does_not_load()
        {
            var w_oPlanning = Planning();
            var w_Table = w_oPlanning.dsModeAffichage.MODE_AFFICHAGE;
            var w_Row = (dsModeAffichage0.MODE_AFFICHAGERow)w_Table.NewRow();
            w_Row["ID_MODE_AFFICHAGE"] = 1;
            w_Row["FLAG_AFFICHE_MARQUEUR_3"] = true;
            w_Table.Rows.Add(w_Row);
            var w_oMode = new claAppGestionModeAffichage(w_oPlanning.Bag, w_oPlanning) { Lecture_Seule = true, Active_Evenement_Message = false };

            Assert.True(w_oMode.Charger(1));
            Assert.False(w_oMode.Affiche_Marqueur_Verticaux());
            // The row is changed after `Charger`, and the next call sees the change, so the answer
            // is read from the row each time.
            w_Row["FLAG_AFFICHE_MARQUEUR_7"] = true;
            Assert.True(w_oMode.Affiche_Marqueur_Verticaux());

            Assert.False(w_oMode.Charger(2));
        }
    }
}
