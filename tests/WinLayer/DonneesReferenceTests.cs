/*
 * Tests the reference data screens. frmConfigListeDonneesRef lists the configured data,
 * frmConfigDonneeRef creates or edits one datum by its number, and frmDetailDonneeRef adds values
 * under a datum. Planning_Avec_Donnees sets up datum 4 « Matière » with order 2 and datum 7 «
 * Client » with order 1, plus one value C1 under datum 7, so that ordering, numbering, duplicates
 * and the has-values check can all be traced.
 */
using System.Data;
using DirectPlanning;
using DirectPlanning.AppLayer;
using DirectPlanning.WinLayer;
using Xunit;
using static Tests.WinLayer.WinLayerTestHelper;

namespace Tests.WinLayer
{
    public class DonneesReferenceTests
    {
        private static ClaAppPlanning Planning_Avec_Donnees()
        {
            var w_oPlanning = Planning();
            var w_Table = w_oPlanning.dsDonneesReference.CONFIG_DONNEE_REF;
            // Rows are given as number, label and order. The orders run opposite to the numbers,
            // which lets a sort by order be told apart from a sort by number.
            w_Table.Rows.Add((short)4, "Matière", (short)2);
            w_Table.Rows.Add((short)7, "Client", (short)1);
            w_oPlanning.dsDonneesReference.DONNEE_REF.Rows.Add((short)7, "C1", "Client 1", 0);
            return w_oPlanning;
        }

        [Fact]
        public void The_list_shows_the_configured_data_in_their_order()
        {
            var w_oPlanning = Planning_Avec_Donnees();
            using (var w_frm = new frmConfigListeDonneesRef(w_oPlanning.Bag, w_oPlanning))
            {
                w_frm.Formulaire_Configurer(eModeSaisie.Modification);

                Assert.Equal(2, ((DataView)w_frm.gri_Liste.DataSource).Count);
                // Client comes first because its order is 1, even though its number 7 is higher
                // than the 4 of Matière.
                Assert.Equal("Client", w_frm.gri_Liste[0, 2]);
                Assert.Equal("2 éléments trouvés", w_frm.bar_Status_pan_0.Text);
            }
        }

        [Fact]
        public void A_datum_created_from_the_list_takes_the_next_number_and_refreshes_the_list()
        {
            var w_oPlanning = Planning_Avec_Donnees();
            using (var w_frmListe = new frmConfigListeDonneesRef(w_oPlanning.Bag, w_oPlanning))
            using (var w_frm = new frmConfigDonneeRef(w_oPlanning.Bag, w_oPlanning, w_frmListe))
            {
                w_frmListe.Formulaire_Configurer(eModeSaisie.Modification);
                w_frm.Formulaire_Configurer(eModeSaisie.Ajout, -1);
                // Ajout with -1 proposes the next number: the highest existing number 7 plus 1
                // gives 8.
                Assert.Equal("8", w_frm.txt_Num.BoxText);
                w_frm.txt_Lib.BoxText = "Atelier";
                Cliquer(w_frm.btn_OK);

                var w_Row = (dsDonneesReference.CONFIG_DONNEE_REFRow)w_oPlanning.dsDonneesReference.CONFIG_DONNEE_REF.Rows.Find((short)8);
                Assert.Equal("Atelier", w_Row.LABEL_DONNEE_REF);
                // The new datum takes order 3, one after the two existing orders.
                Assert.Equal(3, w_Row.ORDRE);
                Assert.Equal("3 éléments trouvés", w_frmListe.bar_Status_pan_0.Text);
            }
        }

        [Fact]
        public void A_number_in_use_or_a_blank_label_is_refused()
        {
            var w_oPlanning = Planning_Avec_Donnees();
            using (var w_frm = new frmConfigDonneeRef(w_oPlanning.Bag, w_oPlanning, null))
            {
                w_frm.Formulaire_Configurer(eModeSaisie.Ajout, -1);
                // Number 4 is already in use and is refused. A label made only of a space is then
                // refused as blank.
                w_frm.txt_Num.BoxText = "4";
                w_frm.txt_Lib.BoxText = "Autre";
                var w_lstMessages = Messages(() => Cliquer(w_frm.btn_OK));
                w_frm.txt_Num.BoxText = "9";
                w_frm.txt_Lib.BoxText = " ";
                w_lstMessages.AddRange(Messages(() => Cliquer(w_frm.btn_OK)));

                Assert.Equal(2, w_lstMessages.Count);
                // Both attempts were refused, so the table still holds only data 4 and 7.
                Assert.Equal(2, w_oPlanning.dsDonneesReference.CONFIG_DONNEE_REF.Count);
            }
        }

        [Fact]
        public void The_number_of_a_datum_with_values_cannot_be_changed()
        {
            var w_oPlanning = Planning_Avec_Donnees();
            using (var w_frmAvecValeurs = new frmConfigDonneeRef(w_oPlanning.Bag, w_oPlanning, null))
            using (var w_frmSansValeur = new frmConfigDonneeRef(w_oPlanning.Bag, w_oPlanning, null))
            {
                // Datum 7 has value C1, so its number is read-only; datum 4 has no values and its
                // number stays editable.
                w_frmAvecValeurs.Formulaire_Configurer(eModeSaisie.Modification, 7);
                w_frmSansValeur.Formulaire_Configurer(eModeSaisie.Modification, 4);

                Assert.True(w_frmAvecValeurs.txt_Num.ReadOnly);
                Assert.False(w_frmSansValeur.txt_Num.ReadOnly);
            }
        }

        [Fact]
        public void A_value_is_added_to_its_datum_and_a_code_used_in_that_datum_is_refused()
        {
            var w_oPlanning = Planning_Avec_Donnees();
            var w_Valeurs = w_oPlanning.dsDonneesReference.DONNEE_REF;
            using (var w_frm = new frmDetailDonneeRef(w_oPlanning.Bag, w_oPlanning, null, null))
            {
                // Configuring an addition under datum 7 with an empty code succeeds. C1 already
                // exists under 7, so the first OK is refused with one message and the table keeps
                // its single row.
                Assert.True(w_frm.Formulaire_Configurer(eModeSaisie.Ajout, 7, ""));
                w_frm.txt_Cod.BoxText = "C1";
                w_frm.txt_Lib.BoxText = "Autre";
                Assert.Single(Messages(() => Cliquer(w_frm.btn_OK)));
                Assert.Equal(1, w_Valeurs.Count);

                w_frm.txt_Cod.BoxText = "C2";
                w_frm.txt_Lib.BoxText = "Client 2";
                // The form stays usable after the refusal, and the same form saves C2 under 7 once
                // a free code is entered.
                Cliquer(w_frm.btn_OK);

                var w_Row = w_Valeurs.FindByNUM_DONNEE_REFCOD_DONNEE_REF(7, "C2");
                Assert.Equal("Client 2", w_Row.LIB_DONNEE_REF);
                Assert.True(w_frm.Donnees_Modifiees);
            }
        }
    }
}
