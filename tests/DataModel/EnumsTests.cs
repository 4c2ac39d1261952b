using DirectPlanning;
using Xunit;

namespace Tests.DataModel
{
    public class EnumsTests
    {
        [Fact]
        public void Les_cles_numerotees_du_registre_se_suivent_comme_les_ecrans_les_comptent()
        {
            // frmListeRessources reads zone label n under key 6 + n - 1 and its type under 16 + n - 1;
            // the other screens add the zone index to the first key.
            Assert.Equal(eCleSysRegistre_Ressource.Ressource_Nom_zone_utilisateur10, (eCleSysRegistre_Ressource)(6 + 10 - 1));
            Assert.Equal(eCleSysRegistre_Ressource.Ressource_Type_zone_utilisateur10, (eCleSysRegistre_Ressource)(16 + 10 - 1));
            Assert.Equal(eCleSysRegistre_Taches.L_CLE_TACHE_ZONE_10_TYPEDEZONE, eCleSysRegistre_Taches.L_CLE_TACHE_ZONE_1_TYPEDEZONE + 9);
            Assert.Equal(eSousChapitreSysRegistre_General.SC_General_ZonesDefaut, (eSousChapitreSysRegistre_General)10);
        }
    }
}
