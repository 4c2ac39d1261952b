/*
 * Tests the task zone page, which saves zone names and types to the registry's configurable-task
 * sub-chapter. Page builds the control and requires Controle_Charger to succeed, and the caller
 * disposes it. Saving writes each zone's name as text and its type as a number. Emptying a named
 * zone blanks that zone on every task, and switching a zone to a reference list adds its distinct
 * task values to DONNEE_REF once.
 */
using System;
using DirectPlanning;
using DirectPlanning.AppLayer;
using DirectPlanning.WinLayer;
using Xunit;
using static Tests.WinLayer.WinLayerTestHelper;

namespace Tests.Zones
{
    public class ConfigZPTachesTests
    {
        /// <summary>
        /// Reads the setting for one task key from the General chapter of the planning's registry.
        /// </summary>
        private static object Registre(ClaAppPlanning p_oPlanning, eCleSysRegistre_Taches p_Cle)
        {
            return p_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.L_SOUSCHAPITRE_TACHES_CONFIGURABLES, p_Cle);
        }

        private static ctlConfigZPTaches Page(ClaAppPlanning p_oPlanning)
        {
            var w_ctl = new ctlConfigZPTaches(p_oPlanning.Bag);
            w_ctl.Controle_Initialiser();
            Assert.True(w_ctl.Controle_Charger(p_oPlanning));
            return w_ctl;
        }

        [Fact]
        public void A_zone_named_and_typed_on_the_page_is_saved_to_the_registry_and_read_back_on_the_next_load()
        {
            var w_oPlanning = Planning();
            using (var w_ctl = Page(w_oPlanning))
            {
                w_ctl.ZP_3.Text = "Client";
                w_ctl.ZP_3.TypeDeZone = eNumTypeZone.etzDatePicker;
                Assert.True(w_ctl.Controle_Sauvegarder(w_oPlanning));
            }
            // The name is stored as text.
            Assert.Equal("Client", Registre(w_oPlanning, eCleSysRegistre_Taches.L_CLE_TACHE_ZONE_3));
            // The type is stored as a number convertible to long, which GetTypeZone maps back to
            // the zone type.
            Assert.Equal(eNumTypeZone.etzDatePicker, claDataZoneParametrable.GetTypeZone(Convert.ToInt64(Registre(w_oPlanning, eCleSysRegistre_Taches.L_CLE_TACHE_ZONE_3_TYPEDEZONE))));
            using (var w_ctl = Page(w_oPlanning))
            {
                // A fresh page loads the saved name and type, and a zone never named stays empty.
                Assert.Equal("Client", w_ctl.ZP_3.Text);
                Assert.Equal(eNumTypeZone.etzDatePicker, w_ctl.ZP_3.TypeDeZone);
                Assert.Equal("", w_ctl.ZP_4.Text);
            }
        }

        [Fact]
        public void Emptying_a_named_zone_blanks_it_on_every_task_and_a_list_type_fills_the_reference_data()
        {
            var w_oPlanning = Planning();
            // Two tasks on the same resource and slot carry the same value in zone 2 and different
            // values in zone 5.
            foreach (var w_Id in new long[] { 1, 2 })
            {
                var w_Row = w_oPlanning.dsTache.TACHE.InitNewRow(w_Id);
                w_Row.COD_RESSOURCE = "R1";
                w_Row.DATE_DEBUT_TACHE = new DateTime(2026, 3, 2, 8, 0, 0);
                w_Row.DATE_FIN_TACHE = new DateTime(2026, 3, 2, 9, 0, 0);
                // The index passed to set_DONNEE_PARAM is the zone number.
                w_Row.set_DONNEE_PARAM(2, "ACME");
                w_Row.set_DONNEE_PARAM(5, "Lot " + w_Id);
                w_oPlanning.dsTache.TACHE.AddTACHERow(w_Row);
            }
            using (var w_ctl = Page(w_oPlanning))
            {
                w_ctl.ZP_2.Text = "Client";
                w_ctl.ZP_5.Text = "Lot";
                // The first save only names the zones, so later changes apply to named zones.
                Assert.True(w_ctl.Controle_Sauvegarder(w_oPlanning));
            }
            using (var w_ctl = Page(w_oPlanning))
            {
                // Zone 2 becomes a reference list: the tasks' values are added once to its list.
                w_ctl.ZP_2.TypeDeZone = eNumTypeZone.LISTE_DONNEE_REF;
                // A name made only of spaces counts as empty, so zone 5 is cleared.
                w_ctl.ZP_5.Text = " ";
                Assert.True(w_ctl.Controle_Sauvegarder(w_oPlanning));
            }
            var w_Refs = w_oPlanning.dsDonneesReference.DONNEE_REF.Select("COD_DONNEE_REF = 'ACME'");
            // ACME appears on both tasks but yields a single reference row.
            Assert.Single(w_Refs);
            foreach (dsTache1.TACHERow w_Row in w_oPlanning.dsTache.TACHE.Rows)
            {
                Assert.Equal("", w_Row.get_DONNEE_PARAM(5));
                // Zone 2 keeps its task values when its type changes.
                Assert.Equal("ACME", w_Row.get_DONNEE_PARAM(2));
            }
            // The emptied zone's name is saved as an empty string.
            Assert.Equal("", Registre(w_oPlanning, eCleSysRegistre_Taches.L_CLE_TACHE_ZONE_5));
        }
    }
}
