/*
 * Exercises frmDetailUnite_Oeuvre in its add, modify, consult and close paths against a planning
 * from Planning(). The Heure helper puts a known unit H in the table so that the edit tests have a
 * row to change. Each test fills the text boxes, clicks a button and reads the table row back.
 * Donnees_Modifiees is then checked as the form's report of whether anything was saved.
 */
using System.Windows.Forms;
using DirectPlanning;
using DirectPlanning.WinLayer;
using Xunit;
using static Tests.WinLayer.WinLayerTestHelper;

namespace Tests.WinLayer
{
    public class DetailUniteOeuvreTests
    {
        // L'unité « H » (Heure) du planning.
        private static dsUniteOeuvre.UNITE_OEUVRERow Heure(DirectPlanning.AppLayer.ClaAppPlanning p_oPlanning)
        {
            // The row is filled in before AddUNITE_OEUVRERow puts it in the table.
            var w_Row = p_oPlanning.dsUniteOeuvre.UNITE_OEUVRE.InitNewRow("H");
            w_Row.LIB_UNITE_OEUVRE = "Heure";
            w_Row.COULEUR = System.Drawing.Color.Silver.ToArgb();
            p_oPlanning.dsUniteOeuvre.UNITE_OEUVRE.AddUNITE_OEUVRERow(w_Row);
            return w_Row;
        }

        [Fact]
        public void OK_in_creation_adds_the_unit_to_the_planning()
        {
            var w_oPlanning = Planning();
            using (var w_frm = new frmDetailUnite_Oeuvre(w_oPlanning.Bag, w_oPlanning, null, null))
            {
                w_frm.Formulaire_Configurer(eModeSaisie.Ajout);
                w_frm.txt_Cod.BoxText = "H";
                w_frm.txt_Lib.BoxText = "Heure";
                Cliquer(w_frm.btn_OK);

                var w_Row = w_oPlanning.dsUniteOeuvre.UNITE_OEUVRE.FindByCOD_UNITE_OEUVRE("H");
                Assert.Equal("Heure", w_Row.LIB_UNITE_OEUVRE);
                // No colour was typed, yet the saved row has a non-zero one, so the form assigns a
                // colour when it creates the unit.
                Assert.NotEqual(0, w_Row.COULEUR);
                Assert.True(w_frm.Donnees_Modifiees);
            }
        }

        [Fact]
        public void A_code_already_used_or_a_blank_label_is_refused_with_a_message()
        {
            var w_oPlanning = Planning();
            var w_Table = w_oPlanning.dsUniteOeuvre.UNITE_OEUVRE;
            var w_Existant = Heure(w_oPlanning);
            using (var w_frm = new frmDetailUnite_Oeuvre(w_oPlanning.Bag, w_oPlanning, null, null))
            {
                w_frm.Formulaire_Configurer(eModeSaisie.Ajout);
                w_frm.txt_Cod.BoxText = "H";
                w_frm.txt_Lib.BoxText = "Autre";
                // The first OK is refused because code H is already in the table, and the second
                // because the label is blank. Each refusal is expected to produce one message and
                // to change nothing.
                var w_lstMessages = Messages(() => Cliquer(w_frm.btn_OK));
                w_frm.txt_Cod.BoxText = "J";
                w_frm.txt_Lib.BoxText = "";
                w_lstMessages.AddRange(Messages(() => Cliquer(w_frm.btn_OK)));

                Assert.Equal(2, w_lstMessages.Count);
                // Neither click saved anything: the table still holds only H, its label is
                // untouched, and the form reports no change.
                Assert.Equal(1, w_Table.Count);
                Assert.Equal("Heure", w_Existant.LIB_UNITE_OEUVRE);
                Assert.False(w_frm.Donnees_Modifiees);
            }
        }

        [Fact]
        public void Modification_keeps_the_code_and_consultation_locks_the_label()
        {
            var w_oPlanning = Planning();
            var w_Row = Heure(w_oPlanning);
            using (var w_frm = new frmDetailUnite_Oeuvre(w_oPlanning.Bag, w_oPlanning, null, null))
            {
                w_frm.Formulaire_Configurer(eModeSaisie.Modification, "H");
                Assert.True(w_frm.txt_Cod.ReadOnly);
                // The code box is read-only in Modification, and after OK the row still has code H
                // while the new label is kept.
                w_frm.txt_Cod.BoxText = "X";
                w_frm.txt_Lib.BoxText = "Heures";
                Cliquer(w_frm.btn_OK);
                Assert.Equal("H", w_Row.COD_UNITE_OEUVRE);
                Assert.Equal("Heures", w_Row.LIB_UNITE_OEUVRE);
            }
            // A second form on the same planning shows that the saved label persisted, and that
            // Consultation makes the label read-only.
            using (var w_frm = new frmDetailUnite_Oeuvre(w_oPlanning.Bag, w_oPlanning, null, null))
            {
                w_frm.Formulaire_Configurer(eModeSaisie.Consultation, "H");
                Assert.True(w_frm.txt_Lib.ReadOnly);
                Assert.Equal("Heures", w_frm.txt_Lib.BoxText);
            }
        }

        [Fact]
        public void Closing_with_an_unsaved_change_asks_first_and_cancel_keeps_the_form_open()
        {
            var w_oPlanning = Planning();
            var w_Row = Heure(w_oPlanning);
            using (var w_frm = new frmDetailUnite_Oeuvre(w_oPlanning.Bag, w_oPlanning, null, null))
            {
                w_frm.Formulaire_Configurer(eModeSaisie.Modification, "H");
                // The form is shown so that Visible can tell whether Close really closed it.
                w_frm.Show();
                w_frm.txt_Lib.BoxText = "Heures";

                // Closing with a pending label change raises exactly one message. Afterwards the
                // form is still visible and the row is unchanged.
                Assert.Single(Messages(w_frm.Close));
                Assert.True(w_frm.Visible);
                Assert.Equal("Heure", w_Row.LIB_UNITE_OEUVRE);

                // Cancel then closes the form without writing the pending label.
                Cliquer(w_frm.btn_Annuler);
                Assert.False(w_frm.Visible);
                Assert.Equal("Heure", w_Row.LIB_UNITE_OEUVRE);
            }
        }
    }
}
