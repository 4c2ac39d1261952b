/*
 * Checks claAppModeAffichage.SupprimerModeAffichage: the first mode, labelled Défaut, is refused
 * with a message naming it, while mode 2 is deleted together with its MODE_AFFICHAGE_RESSOURCE
 * rows and the rows of mode 1 are kept.
 */
using DirectPlanning;
using DirectPlanning.AppLayer;
using Xunit;

namespace Tests.Layer
{
    public class ModeAffichageTests
    {
        [Fact]
        public void Deleting_a_display_mode_deletes_its_resources_but_the_default_mode_stays()
        {
            var w_oPlanning = new ClaAppPlanning(new claBag(), false);
            var w_Modes = w_oPlanning.dsModeAffichage.MODE_AFFICHAGE;
            foreach (string w_Lib in new[] { "Défaut", "Atelier" })
            {
                var w_Row = w_Modes.InitNewRow();
                w_Row.LIB_MODE_AFFICHAGE = w_Lib;
                w_Modes.AddMODE_AFFICHAGERow(w_Row);
            }
            var w_Ressources = w_oPlanning.dsModeAffichageRessource.MODE_AFFICHAGE_RESSOURCE;
            // Both modes get a row for resource M1, so the lookups below tell a cascade limited to
            // mode 2 from one that also touched mode 1.
            w_Ressources.AddMODE_AFFICHAGE_RESSOURCERow(w_Ressources.InitNewRow(2, ePorteeRessource.Ressource, "M1"));
            w_Ressources.AddMODE_AFFICHAGE_RESSOURCERow(w_Ressources.InitNewRow(1, ePorteeRessource.Ressource, "M1"));
            var w_oApp = new claAppModeAffichage(w_oPlanning.Bag, w_oPlanning);

            // A refusal returns false and leaves the reason in MessageRefus.
            Assert.False(w_oApp.SupprimerModeAffichage(1));
            Assert.Contains("Défaut", w_oApp.MessageRefus);
            Assert.True(w_oApp.SupprimerModeAffichage(2));

            Assert.Null(w_Modes.FindByID_MODE_AFFICHAGE(2));
            Assert.Null(w_Ressources.FindByID_MODE_AFFICHAGETYPE_GROUPE_OU_RESSOURCECOD_GROUPE_OU_RESSOURCE(2, (short)ePorteeRessource.Ressource, "M1"));
            Assert.NotNull(w_Ressources.FindByID_MODE_AFFICHAGETYPE_GROUPE_OU_RESSOURCECOD_GROUPE_OU_RESSOURCE(1, (short)ePorteeRessource.Ressource, "M1"));
        }
    }
}
