/*
 * Drives the needs screens through their controls. One test creates a need in frmDetailBesoins by
 * raising drop events on the selection list and clicking OK. The other opens frmListeBesoins
 * filtered on one resource and reads the grid's data view. The results are checked in the
 * planning's needs afterwards.
 */
using System.Linq;
using System.Windows.Forms;
using DirectPlanning;
using DirectPlanning.AppLayer;
using DirectPlanning.WinLayer;
using Tests.Controls;
using Xunit;
using static Tests.Charts.ChartsTestHelper;

namespace Tests.Charts
{
    public class EcransBesoinsTests
    {
        /// <summary>Glisse l'élément p_strLibelle de la liste des disponibles et le dépose dans celle des associés.</summary>
        internal static void Deposer(ctlListeSelection p_ctl, string p_strLibelle)
        {
            // Single throws if the label is missing or appears twice in the available list.
            ListViewItem w_Item = p_ctl.lvw_Disponible.Items.Cast<ListViewItem>().Single(i => i.Text == p_strLibelle);
            // Raises the protected OnDragDrop on the associated list, with the item wrapped in a
            // DataObject as a move, so the control takes its normal drop path.
            ControlTestHelper.Raise(p_ctl.lvw_Associe, "OnDragDrop", new DragEventArgs(new DataObject(w_Item), 0, 0, 0, DragDropEffects.Move, DragDropEffects.Move));
        }

        [Fact]
        public void A_need_created_in_its_detail_keeps_the_resources_dropped_on_it_in_their_order()
        {
            ClaAppPlanning w_oPlanning = ChartsTestHelper.Planning();
            int w_IdOperateurs = RessourceSecondaire(w_oPlanning, "Opérateurs", 2);
            int w_IdRegleurs = RessourceSecondaire(w_oPlanning, "Régleurs", 1);
            using (var w_frm = new frmDetailBesoins(w_oPlanning.Bag, w_oPlanning, null, new CalreVo.Kernel.claPaletteDP()))
            {
                w_frm.Formulaire_Configurer(eModeSaisie.Ajout, 0);
                // A new need starts with both resources offered and none associated.
                Assert.Equal(2, w_frm.CtlListeSelection.lvw_Disponible.Items.Count);
                w_frm.txtLib.BoxText = "Conduite";
                Deposer(w_frm.CtlListeSelection, "Régleurs");
                Deposer(w_frm.CtlListeSelection, "Opérateurs");
                // The associated list keeps the order of the drops, Régleurs first, not the order
                // in which the resources were created.
                Assert.Equal(new[] { "Régleurs", "Opérateurs" }, w_frm.CtlListeSelection.lvw_Associe.Items.Cast<ListViewItem>().Select(i => i.Text));
                Tests.WinLayer.WinLayerTestHelper.Cliquer(w_frm.btn_OK);
            }

            claAppGestionBesoin w_Besoin = claAppGestionBesoin.getListeBesoins(w_oPlanning.Bag, w_oPlanning).Single();
            Assert.Equal("Conduite", w_Besoin.Libelle);
            // The saved need keeps the same order in its resource links.
            Assert.Equal(new[] { w_IdRegleurs, w_IdOperateurs }, w_Besoin.Liste_Ressources_Associees().Select(r => r.Identifiant_Ressource_Secondaire));
        }

        [Fact]
        public void The_needs_list_chosen_for_a_resource_shows_only_the_needs_it_serves()
        {
            ClaAppPlanning w_oPlanning = ChartsTestHelper.Planning();
            int w_IdOperateurs = RessourceSecondaire(w_oPlanning, "Opérateurs", 2);
            int w_IdRegleurs = RessourceSecondaire(w_oPlanning, "Régleurs", 1);
            Besoin(w_oPlanning, "Conduite", w_IdOperateurs);
            Besoin(w_oPlanning, "Réglage", w_IdRegleurs, w_IdOperateurs);
            Besoin(w_oPlanning, "Contrôle", w_IdRegleurs);
            using (var w_frm = new frmListeBesoins(w_oPlanning.Bag, w_oPlanning))
            {
                // The last argument filters the list on the Régleurs resource.
                Assert.True(w_frm.Formulaire_Configurer(eModeSaisie.Consultation, 0, w_IdRegleurs));
                // Conduite only uses operators, so it is left out. Réglage and Contrôle both use
                // Régleurs and are listed in creation order.
                Assert.Equal(new[] { "Réglage", "Contrôle" }, ((System.Data.DataView)w_frm.gri_Liste.DataSource).Cast<System.Data.DataRowView>().Select(r => (string)r["LIB_BESOIN"]));
            }
        }
    }
}
