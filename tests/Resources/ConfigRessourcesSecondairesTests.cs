/*
 * Loads the secondary-resource shift settings control from a planning, edits its fields, then
 * validates and saves them into the planning's SysRegistre. The first test checks the load, the
 * save, and how one shift's start sets the previous shift's end. The second checks that validation
 * refuses a day shift whose end is not after its start, with exactly one message for each refusal.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using DirectPlanning.WinLayer;
using Tests.Controls;
using Xunit;
using static Tests.WinLayer.WinLayerTestHelper;

namespace Tests.Resources
{
    public class ConfigRessourcesSecondairesTests
    {
        [Fact]
        public void The_shift_page_loads_and_saves_the_planning_shifts_and_the_next_shift_start_ends_the_previous_one()
        {
            var w_oPlanning = Planning();
            using (var w_ctl = new ctlConfigRessourcesSecondaires(w_oPlanning.Bag))
            {
                w_ctl.Controle_Initialiser();
                w_ctl.Controle_Charger(w_oPlanning);
                Assert.Equal(w_oPlanning.SysRegistre.Heure_Debut_Faction_Ressource_Secondaire_Jour, w_ctl.txt_Debut_Faction_Jour.BoxDate.TimeOfDay);
                // On load the night end field is disabled; it changes here only through the
                // morning start typed below.
                Assert.False(w_ctl.txt_Fin_Faction_Nuit.Enabled);

                w_ctl.txt_Debut_Faction_Matin.TextBox2.Text = "06:00";
                // Raising the validating event of the inner TextBox2 after typing lets the control
                // react, and once saved the night end reads 06:00.
                ControlTestHelper.Raise(w_ctl.txt_Debut_Faction_Matin.TextBox2, "OnValidating", new CancelEventArgs());
                w_ctl.txt_Debut_Faction_Jour.BoxDate = DateTime.Today.AddHours(7.5);
                w_ctl.txt_Couleur_Faction_Nuit.BoxRoBackColor = Color.Navy;
                Assert.True(w_ctl.Controle_Valider(w_oPlanning));
                Assert.True(w_ctl.Controle_Sauvegarder(w_oPlanning));

                Assert.Equal(new TimeSpan(6, 0, 0), w_oPlanning.SysRegistre.Heure_Fin_Faction_Ressource_Secondaire_Nuit);
                Assert.Equal(new TimeSpan(7, 30, 0), w_oPlanning.SysRegistre.Heure_Debut_Faction_Ressource_Secondaire_Jour);
                // Colours are compared through ToArgb because Color equality also compares whether
                // the colour is a named one.
                Assert.Equal(Color.Navy.ToArgb(), w_oPlanning.SysRegistre.Couleur_Faction_Ressource_Secondaire_Nuit.ToArgb());
            }
        }

        [Fact]
        public void A_day_shift_ending_before_it_starts_or_at_its_start_is_refused()
        {
            var w_oPlanning = Planning();
            using (var w_ctl = new ctlConfigRessourcesSecondaires(w_oPlanning.Bag))
            {
                w_ctl.Controle_Initialiser();
                w_ctl.Controle_Charger(w_oPlanning);
                w_ctl.txt_Debut_Faction_Jour.BoxDate = DateTime.Today.AddHours(20);
                w_ctl.txt_Fin_Faction_Jour.BoxDate = DateTime.Today.AddHours(6);
                bool w_blnValide = true;
                // Messages collects the message boxes shown during the call; a day shift from 20 h
                // to 6 h gives exactly one message and a false result.
                Assert.Single(Messages(() => w_blnValide = w_ctl.Controle_Valider(w_oPlanning)));
                Assert.False(w_blnValide);

                w_ctl.txt_Fin_Faction_Jour.BoxDate = DateTime.Today.AddHours(20);
                Assert.Single(Messages(() => w_blnValide = w_ctl.Controle_Valider(w_oPlanning)));
                Assert.False(w_blnValide);

                w_ctl.txt_Debut_Faction_Jour.BoxDate = DateTime.Today;
                // Start and end both at midnight are accepted, unlike the equal 20 h pair just
                // above.
                w_ctl.txt_Fin_Faction_Jour.BoxDate = DateTime.Today;
                Assert.True(w_ctl.Controle_Valider(w_oPlanning));
            }
        }
    }
}
