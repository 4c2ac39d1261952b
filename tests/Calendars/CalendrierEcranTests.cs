/*
 * Checks the year grid of the calendar screen. In demonstration mode dated 2026-03-01, the test
 * gives the resource's calendar a weekly REPOS week one week after Lundi and configures the form
 * for editing. It then reads the Liste_Semaine table the form built, row by row. After Close, that
 * table must be gone from dsCalendrier.
 */
using System;
using System.Data;
using DirectPlanning;
using DirectPlanning.WinLayer;
using Xunit;
using static Tests.Calendars.CalendriersTestHelper;

namespace Tests.Calendars
{
    public class CalendrierEcranTests
    {
        [Fact]
        public void The_year_grid_shows_each_week_type_of_each_resource_and_is_removed_on_closing()
        {
            var w_oPlanning = Planning();
            w_oPlanning.SysRegistre.Planning_Demonstration = true;
            w_oPlanning.SysRegistre.Date_Jour_Planning_Demonstration = new DateTime(2026, 3, 1);
            var w_oCal = Calendrier(w_oPlanning);
            w_oCal.Semaines.Ajouter("CAL1", Lundi.AddDays(7));
            w_oCal.Semaines.Enregistrement.COD_SEMAINE_TYPE_HEBDO = "REPOS";
            w_oCal.Semaines.Enregistrement.FLAG_SEMAINE_TYPE_HEBDO_ACTIVE = true;
            w_oCal.Semaines.Enregistrer();
            var w_oBag = w_oPlanning.Bag;

            using (var w_frm = new frmCalendrier(ref w_oBag, w_oPlanning))
            {
                w_frm.Formulaire_Configurer(eModeSaisie.Modification);
                DataTable w_Table = w_oPlanning.dsCalendrier.Tables["Liste_Semaine"];

                // Row 0 is 2025-12-29, the Monday of ISO week 1 of 2026. The REPOS week appears
                // two rows later, beside its label.
                Assert.Equal(53, w_Table.Rows.Count);
                Assert.Equal(new DateTime(2025, 12, 29), w_Table.Rows[0]["Date"]);
                Assert.Equal("S5", w_Table.Rows[0]["R1"]);
                Assert.Equal("REPOS", w_Table.Rows[2]["R1"]);
                Assert.Equal("Semaine REPOS", w_Table.Rows[2]["R1_SEM"]);
                w_frm.Show();
                w_frm.Close();
            }
            Assert.False(w_oPlanning.dsCalendrier.Tables.Contains("Liste_Semaine"));
        }
    }
}
