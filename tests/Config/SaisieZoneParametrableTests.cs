/*
 * Checks the screen control for one configurable zone of an entity. The control shows the stored
 * text as a value of the zone's type and reports a change only when that value differs from the
 * record. Planning_Entite builds an entity with three typed zones on the planning from
 * WinLayerTestHelper.Planning, and Zone creates a control bound to one of them.
 */
using System;
using System.Drawing;
using DirectPlanning;
using DirectPlanning.AppLayer;
using DirectPlanning.WinLayer;
using Xunit;
using static Tests.WinLayer.WinLayerTestHelper;

namespace Tests.Config
{
    public class SaisieZoneParametrableTests
    {
        /// <summary>Une entité 1 dont la zone 2 est un entier, la zone 3 une date et la zone 4 une liste de la donnée de référence 5.</summary>
        private static (ClaAppPlanning, claAppGestionEntite) Planning_Entite()
        {
            var w_oPlanning = Planning();
            var w_Config = w_oPlanning.dsConfigEntite.CONFIG_ENTITE.NewRow();
            w_Config["NUM_ENTITE"] = (short)1;
            w_Config["LABEL_ENTITE"] = "Client";
            w_Config["TYPE_PARAM_2"] = (long)eNumTypeZone.ThousandSeparatedInteger;
            w_Config["TYPE_PARAM_3"] = (long)eNumTypeZone.etzDatePicker;
            // Reference data number 5 sits above bit 16 and the list kind in the low bits;
            // NumeroDonnee reads the 5 back.
            w_Config["TYPE_PARAM_4"] = (5L << 16) + (long)eNumTypeZone.LISTE_DONNEE_REF;
            w_oPlanning.dsConfigEntite.CONFIG_ENTITE.Rows.Add(w_Config);
            w_oPlanning.dsDonneesReference.DONNEE_REF.Rows.Add((short)5, "NORD", "Région nord", Color.Blue.ToArgb());
            var w_Row = w_oPlanning.dsEntite.ENTITE.NewRow();
            w_Row["NUM_ENTITE"] = (short)1;
            w_Row["COD_ENTITE"] = "C1";
            w_Row["LIB_ENTITE"] = "Client 1";
            // Parameters are stored as text whatever their type; get_Parametre converts them to
            // the typed values checked below.
            w_Row["DONNEE_PARAM_2"] = "1250";
            w_Row["DONNEE_PARAM_3"] = "2026-03-02T00:00:00";
            w_Row["DONNEE_PARAM_4"] = "NORD";
            w_oPlanning.dsEntite.ENTITE.Rows.Add(w_Row);
            claAppGestionEntite w_oEntite = null;
            Assert.True(claAppGestionEntite.Factory(w_oPlanning, 1, "C1", ref w_oEntite));
            return (w_oPlanning, w_oEntite);
        }

        private static ctlSaisieZoneParametrable Zone(ClaAppPlanning p_oPlanning, claAppGestionEntite p_oEntite, int p_Numero)
        {
            var w_ctl = new ctlSaisieZoneParametrable(p_oPlanning.Bag, ref p_oPlanning)
            {
                Numero_Zone = p_Numero,
                Type = p_oEntite.get_Type_Parametre(p_Numero),
                ElementContexte = p_oEntite,
            };
            // Valeur is assigned only after the initializer has set Numero_Zone, Type and
            // ElementContexte.
            w_ctl.Valeur = p_oEntite.get_Parametre(p_Numero);
            return w_ctl;
        }

        [Fact]
        public void A_zone_shows_its_typed_value_and_writes_back_only_a_changed_one()
        {
            var (w_oPlanning, w_oEntite) = Planning_Entite();
            using (var w_Entier = Zone(w_oPlanning, w_oEntite, 2))
            using (var w_Date = Zone(w_oPlanning, w_oEntite, 3))
            using (var w_Liste = Zone(w_oPlanning, w_oEntite, 4))
            {
                Assert.Equal(1250, w_Entier.Valeur);
                Assert.Equal(new DateTime(2026, 3, 2), w_Date.Valeur);
                Assert.Equal("NORD", w_Liste.Valeur);
                Assert.Equal(5, w_Liste.NumeroDonnee);
                // The unchanged value against the stored "1250": no change is reported.
                Assert.False(w_Entier.ControleChangementDonnee(w_oEntite.Enregistrement.get_DONNEE_PARAM(2)));

                w_Entier.Valeur = 1300;
                Assert.True(w_Entier.ControleChangementDonnee(w_oEntite.Enregistrement.get_DONNEE_PARAM(2)));
                // set_Parametre writes the integer back as plain text, "1300", with no thousands
                // separator.
                w_oEntite.set_Parametre(2, w_Entier.Valeur);
                Assert.Equal("1300", w_oEntite.Enregistrement.get_DONNEE_PARAM(2));

                w_oEntite.Enregistrement.set_DONNEE_PARAM(3, "2026-04-01T00:00:00");
                // Actualise rereads the record, so a change made directly in the record shows up
                // in the control.
                w_Date.Actualise();
                Assert.Equal(new DateTime(2026, 4, 1), w_Date.Valeur);
            }
        }
    }
}
