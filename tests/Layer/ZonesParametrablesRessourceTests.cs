using DirectPlanning;
using DirectPlanning.AppLayer;
using Xunit;

namespace Tests.Layer
{
    public class ZonesParametrablesRessourceTests
    {
        [Fact]
        public void Resource_zone_config_reads_names_and_complex_types_from_the_registry()
        {
            var w_oPlanning = new ClaAppPlanning(new claBag(), false);
            // Zone 2 named "Poids", computed by the programmed function 7 (as frmListeRessources reads it).
            w_oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.SC_General_ZonesDefaut, eCleSysRegistre_Ressource.Ressource_Nom_zone_utilisateur2, "Poids");
            w_oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.SC_General_ZonesDefaut, eCleSysRegistre_Ressource.Ressource_Type_zone_utilisateur2, (7L << 16) + (long)eNumTypeZone.FonctionParametrable);
            w_oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.SC_General_ZonesDefaut, eCleSysRegistre_Ressource.Ressource_Type_zone_utilisateur3, (long)eNumTypeZone.TZ_LIST);

            var w_oConfig = new claAppGestionConfigRessource(new claBag(), w_oPlanning) { Lecture_Seule = true };
            Assert.Equal("", w_oConfig.Label_Parametre(1));
            Assert.Equal("Poids", w_oConfig.Label_Parametre(2));

            var w_oType = new claTypeParamComplexe((long)w_oConfig.Type_Parametre(2));
            Assert.Equal(eNumTypeZone.FonctionParametrable, w_oType.TypeZone);
            Assert.Equal(7, w_oType.NumFonction);

            // A plain type carries no function.
            w_oType = new claTypeParamComplexe((long)w_oConfig.Type_Parametre(3));
            Assert.Equal(eNumTypeZone.TZ_LIST, w_oType.TypeZone);
            Assert.Equal(0, w_oType.NumFonction);
        }
    }
}
