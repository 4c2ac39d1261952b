using System.Collections.Generic;
using Tests.Calendars;
using Xunit;

namespace Tests.Start
{
    public class RubanDonneesTests
    {
        [Fact]
        public void Each_command_of_the_data_tab_opens_its_list()
        {
            using (var w_oTest = new RubanTestHelper())
            {
                var w_dicFenetres = w_oTest.Cliquer_Tout("Données");

                Assert.Equal(new Dictionary<string, string>
                {
                    { "rbtDonnees_GroupeRessource", "frmListeGroupes_Ressources" },
                    { "rbtDonnees_Ressources", "frmListeRessources" },
                    { "rbtDonnees_UniteOeuvres", "frmListeUnites_Oeuvre" },
                    { "rbtDonnees_Operations", "frmListeOperations" },
                    // Sans opération au planning, il n'y a pas de machines compatibles à montrer.
                    { "rbtDonnees_Compatible", "" },
                    { "rbtDonnees_Epuration", "frmEpurerPlanning" },
                }, w_dicFenetres);
            }
        }
    }
}
