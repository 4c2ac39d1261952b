/*
 * Checks that the Next button of frmDetailGroupe_Ressource saves the current group and resets the
 * form for another creation, so that two groups are entered in one session.
 */
using DirectPlanning;
using DirectPlanning.WinLayer;
using Xunit;
using static Tests.WinLayer.WinLayerTestHelper;

namespace Tests.WinLayer
{
    public class DetailGroupeRessourceTests
    {
        [Fact]
        public void Next_saves_the_group_and_starts_another_one()
        {
            var w_oPlanning = Planning();
            var w_Table = w_oPlanning.dsGroupeRessource.GROUPE_RESSOURCE;
            using (var w_frm = new frmDetailGroupe_Ressource(w_oPlanning.Bag, w_oPlanning, null, null))
            {
                w_frm.Formulaire_Configurer(eModeSaisie.Ajout, "");
                w_frm.txt_Cod.BoxText = "S1";
                w_frm.txt_Lib.BoxText = "Soudure";
                Cliquer(w_frm.btn_Suivant);

                // After Next, the code box is empty and editable again, as it is for a new
                // creation.
                Assert.Equal("", w_frm.txt_Cod.BoxText);
                Assert.False(w_frm.txt_Cod.ReadOnly);
                w_frm.txt_Cod.BoxText = "S2";
                w_frm.txt_Lib.BoxText = "Peinture";
                Cliquer(w_frm.btn_OK);

                // Orders follow the entry order, 1 then 2. Each new group also gets its own colour
                // even though none was typed.
                Assert.Equal(2, w_Table.Count);
                Assert.Equal(1, w_Table.FindByCOD_GROUPE_RESSOURCE("S1").ORDRE);
                Assert.Equal(2, w_Table.FindByCOD_GROUPE_RESSOURCE("S2").ORDRE);
                Assert.NotEqual(w_Table.FindByCOD_GROUPE_RESSOURCE("S1").COULEUR, w_Table.FindByCOD_GROUPE_RESSOURCE("S2").COULEUR);
            }
        }
    }
}
