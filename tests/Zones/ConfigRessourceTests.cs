/*
 * Tests the resource configuration page against the planning's registry. Each test first writes
 * the registry values that Controle_Charger reads: the colour flags, the resource and section
 * names, and the ten default zones. It then calls Controle_Initialiser and Controle_Charger in
 * that order. The first test saves zone 2 and reads it back through a separate read-only
 * claAppGestionConfigRessource, which shows the value reached the registry. The second test checks
 * that validating an unchanged resource name keeps the identifier and designation already stored.
 */
using DirectPlanning;
using DirectPlanning.AppLayer;
using DirectPlanning.WinLayer;
using Xunit;
using static Tests.WinLayer.WinLayerTestHelper;

namespace Tests.Zones
{
    public class ConfigRessourceTests
    {
        [Fact]
        public void A_resource_zone_named_and_typed_on_the_page_is_read_back_by_the_resource_configuration()
        {
            var w_oPlanning = Planning();
            // The registry of a planning holds the page's settings: colour flags and the ten zones.
            foreach (eCleSysRegistre_AttibutionCouleur w_Cle in new[] { eCleSysRegistre_AttibutionCouleur.UNITE_OEUVRE, eCleSysRegistre_AttibutionCouleur.OPERATION, eCleSysRegistre_AttibutionCouleur.FAMILLE_MACHINE, eCleSysRegistre_AttibutionCouleur.MACHINE })
                w_oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.USER, eSousChapitreSysRegistre_General.ATTRIBUTION_COULEUR_AUTO, w_Cle, false);
            // Each key gets its own name as its value, so every label has a distinct, non-empty
            // value.
            foreach (eCleSysRegistre_Ressource w_Cle in new[] { eCleSysRegistre_Ressource.NOM, eCleSysRegistre_Ressource.IDENTIFIANT, eCleSysRegistre_Ressource.DESIGNATION, eCleSysRegistre_Ressource.MACHINE_SECTION_NOM, eCleSysRegistre_Ressource.MACHINE_SECTION_IDENTIFIANT, eCleSysRegistre_Ressource.MACHINE_SECTION_DESIGNATION })
                w_oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.USER, eSousChapitreSysRegistre_General.RESSOURCE, w_Cle, w_Cle.ToString());
            // Adding i to the first zone key steps through the ten name keys and the ten type
            // keys. Names start empty and types start at 0 as a long.
            for (int i = 0; i < 10; i++)
            {
                w_oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.SC_General_ZonesDefaut, eCleSysRegistre_Ressource.Ressource_Nom_zone_utilisateur1 + i, "");
                w_oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.SC_General_ZonesDefaut, eCleSysRegistre_Ressource.Ressource_Type_zone_utilisateur1 + i, 0L);
            }
            using (var w_ctl = new ctlConfigRessource(w_oPlanning.Bag))
            {
                // Initialisation must come before loading.
                w_ctl.Controle_Initialiser();
                Assert.True(w_ctl.Controle_Charger(w_oPlanning));
                // The padded name is read back as "Poids", so saving trims the spaces.
                w_ctl.Zp_2.Text = " Poids ";
                w_ctl.Zp_2.TypeDeZone = eNumTypeZone.ThousandSeparatedInteger;
                // Saving returns true and writes to the planning's registry.
                Assert.True(w_ctl.Controle_Sauvegarder(w_oPlanning));
            }
            // A separate reader in read-only mode shows the saved values come from the registry,
            // not from the page.
            var w_oConfig = new claAppGestionConfigRessource(w_oPlanning.Bag, w_oPlanning) { Lecture_Seule = true };
            Assert.Equal("Poids", w_oConfig.Label_Parametre(2));
            // Type_Parametre is cast to long before GetTypeZone converts the stored number into a
            // zone type.
            Assert.Equal(eNumTypeZone.ThousandSeparatedInteger, claDataZoneParametrable.GetTypeZone((long)w_oConfig.Type_Parametre(2)));
        }

        [Fact]
        public void Validating_the_stored_resource_name_unchanged_keeps_its_typed_identifier()
        {
            var w_oPlanning = Planning();
            foreach (eCleSysRegistre_AttibutionCouleur w_Cle in new[] { eCleSysRegistre_AttibutionCouleur.UNITE_OEUVRE, eCleSysRegistre_AttibutionCouleur.OPERATION, eCleSysRegistre_AttibutionCouleur.FAMILLE_MACHINE, eCleSysRegistre_AttibutionCouleur.MACHINE })
                w_oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.USER, eSousChapitreSysRegistre_General.ATTRIBUTION_COULEUR_AUTO, w_Cle, false);
            // Only the section keys are set in the loop. The three resource keys below get
            // specific values.
            foreach (eCleSysRegistre_Ressource w_Cle in new[] { eCleSysRegistre_Ressource.MACHINE_SECTION_NOM, eCleSysRegistre_Ressource.MACHINE_SECTION_IDENTIFIANT, eCleSysRegistre_Ressource.MACHINE_SECTION_DESIGNATION })
                w_oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.USER, eSousChapitreSysRegistre_General.RESSOURCE, w_Cle, w_Cle.ToString());
            // The name was saved as typed, with a trailing space.
            w_oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.USER, eSousChapitreSysRegistre_General.RESSOURCE, eCleSysRegistre_Ressource.NOM, "Presse ");
            // These are the values that must survive the validation of the name.
            w_oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.USER, eSousChapitreSysRegistre_General.RESSOURCE, eCleSysRegistre_Ressource.IDENTIFIANT, "PR");
            w_oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.USER, eSousChapitreSysRegistre_General.RESSOURCE, eCleSysRegistre_Ressource.DESIGNATION, "Presses 250 t");
            for (int i = 0; i < 10; i++)
            {
                w_oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.SC_General_ZonesDefaut, eCleSysRegistre_Ressource.Ressource_Nom_zone_utilisateur1 + i, "");
                w_oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.SC_General_ZonesDefaut, eCleSysRegistre_Ressource.Ressource_Type_zone_utilisateur1 + i, 0L);
            }
            using (var w_ctl = new ctlConfigRessource(w_oPlanning.Bag))
            {
                w_ctl.Controle_Initialiser();
                Assert.True(w_ctl.Controle_Charger(w_oPlanning));
                // Raising OnValidated on the inner text box acts as leaving the name field without
                // editing it, even though the stored name ends with a space.
                Tests.Controls.ControlTestHelper.Raise(w_ctl.txt_Nom_Ressource.TextBox1, "OnValidated", System.EventArgs.Empty);
                // The identifier and the designation keep their stored values after validation.
                Assert.Equal("PR", w_ctl.txt_Identifiant_Ressource.BoxText);
                Assert.Equal("Presses 250 t", w_ctl.txt_Designation_Ressource.BoxText);
            }
        }
    }
}
