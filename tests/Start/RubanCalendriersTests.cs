/*
 * Clicks every command of the calendars tab through the RubanTestHelper from Tests.Calendars and
 * compares the result with the full mapping from button name to window name. Because the whole
 * dictionary is compared, an added, removed or renamed button, or a button that opens a different
 * screen, fails the test.
 */
using System.Collections.Generic;
using Tests.Calendars;
using Xunit;

namespace Tests.Start
{
    public class RubanCalendriersTests
    {
        [Fact]
        public void Each_command_of_the_calendars_tab_opens_its_screen()
        {
            using (var w_oTest = new RubanTestHelper())
            {
                // The result has one entry per command, keyed by button name.
                var w_dicFenetres = w_oTest.Cliquer_Tout("Calendriers");

                Assert.Equal(new Dictionary<string, string>
                {
                    { "rbtCalendriers_Calendrier_Generale", "frmCalendrierRessouces" },
                    { "rbtCalendriers_Calendrier_Detail", "frmListeCalendriers" },
                    { "rbtCalendriers_Echelle_Temps", "frmCalendrierUnique" },
                    { "rbtCalendriers_Jour_Type", "frmListeJoursTypeV2" },
                    { "rbtCalendriers_Semaines_Type", "frmListeSemainesType" },
                    { "rbtCalendriers_JF", "frmCalendrierJoursFeries" },
                    { "rbtCalendriers_Divers", "frmCalendrier" },
                    { "rbtCalendriers_Lots", "frmCalendrierTraitementLot" },
                }, w_dicFenetres);
            }
        }
    }
}
