/*
 * Checks that when no licence is available claLicence.Initialiser leaves it invalid, puts
 * ClientVLS.MOTIF_REFUS in its message and does not fall back to the ModeSauvegarde access mode,
 * and that neither a new planning, the Service planning type nor the secondary resource option is
 * then granted.
 */
using DirectPlanning;
using VLS;
using Xunit;

namespace Tests.Layer
{
    public class LicenceTests
    {
        [Fact]
        public void Without_a_licence_the_start_is_refused_and_the_message_says_why()
        {
            var w_oLicence = new claLicence();
            w_oLicence.Initialiser();

            Assert.False(w_oLicence.Valide);
            Assert.Contains(ClientVLS.MOTIF_REFUS, w_oLicence.Message);
            Assert.NotEqual(eModeAccesLicence.ModeSauvegarde, w_oLicence.Local.ModeAcces);
        }

        [Fact]
        public void Without_a_licence_nothing_is_allowed()
        {
            var w_oLicence = new claLicence();
            w_oLicence.Initialiser();

            Assert.False(w_oLicence.Charger_Nouveau());
            Assert.False(w_oLicence.Autoriser_TypePlanning(eTypePlanning.Service));
            Assert.False(w_oLicence.OptionRessourceSecondaire);
        }
    }
}
