/*
 * Checks resource groups: the detail form creating a group, the colour action applied to all
 * groups, and the ordered listing of groups with their resources. Groups are added as
 * GROUPE_RESSOURCE rows with a chosen ORDRE, and resources as RESSOURCE rows pointing at a group.
 * Each test can then check ordering and colours straight from the planning's tables.
 */
using System.Drawing;
using System.Linq;
using DirectPlanning;
using DirectPlanning.WinLayer;
using Xunit;
using static Tests.WinLayer.WinLayerTestHelper;

namespace Tests.Resources
{
    public class GroupesRessourcesTests
    {
        /// <summary>
        /// Adds a group row labelled "Groupe " plus the code, with the given ORDRE, and returns it
        /// so the caller can set more columns.
        /// </summary>
        private static dsGroupeRessource0.GROUPE_RESSOURCERow Groupe(DirectPlanning.AppLayer.ClaAppPlanning p_oPlanning, string p_strCode, short p_Ordre)
        {
            var w_Table = p_oPlanning.dsGroupeRessource.GROUPE_RESSOURCE;
            var w_Row = (dsGroupeRessource0.GROUPE_RESSOURCERow)w_Table.NewRow();
            w_Row.COD_GROUPE_RESSOURCE = p_strCode;
            w_Row.LIB_GROUPE_RESSOURCE = "Groupe " + p_strCode;
            w_Row.ORDRE = p_Ordre;
            w_Table.Rows.Add(w_Row);
            return w_Row;
        }

        [Fact]
        public void OK_in_creation_adds_the_group_after_the_others_with_its_colour()
        {
            var w_oPlanning = Planning();
            // The only existing group has ORDRE 4, so the new group is expected to take 5, right
            // after it.
            Groupe(w_oPlanning, "A", 4);
            using (var w_frm = new frmDetailGroupe_Ressource(w_oPlanning.Bag, w_oPlanning, null, null))
            {
                w_frm.Formulaire_Configurer(eModeSaisie.Ajout);
                w_frm.txt_Cod.BoxText = "IMP";
                w_frm.txt_Lib.BoxText = "Impression";
                w_frm.txt_Couleur.BoxRoBackColor = Color.FromArgb(255, 10, 20, 30);
                Cliquer(w_frm.btn_OK);

                var w_Row = w_oPlanning.dsGroupeRessource.GROUPE_RESSOURCE.FindByCOD_GROUPE_RESSOURCE("IMP");
                Assert.Equal("Impression", w_Row.LIB_GROUPE_RESSOURCE);
                Assert.Equal(5, w_Row.ORDRE);
                // COULEUR stores the colour as its ARGB integer.
                Assert.Equal(Color.FromArgb(255, 10, 20, 30).ToArgb(), w_Row.COULEUR);
                Assert.True(w_frm.Donnees_Modifiees);
            }
        }

        [Fact]
        public void Colour_action_gives_each_group_its_own_colour()
        {
            var w_oPlanning = Planning();
            foreach (var w_strCode in new[] { "A", "B", "C" })
                Groupe(w_oPlanning, w_strCode, 1).COULEUR = Color.White.ToArgb();
            var w_Gestion = new claAppGestionGroupeRessource(w_oPlanning.Bag, w_oPlanning);

            // default(eTypeActionCouleur) is the enum's zero value.
            Assert.True(w_Gestion.Action_Gestion_Couleur(default(eTypeActionCouleur)));
            Assert.Equal(3, w_oPlanning.dsGroupeRessource.GROUPE_RESSOURCE.Select(r => r.COULEUR).Distinct().Count());
        }
            [Fact]
        public void Groups_and_their_resources_are_listed_in_their_order()
        {
            var w_oPlanning = Planning();
            Groupe(w_oPlanning, "B", 2);
            Groupe(w_oPlanning, "A", 1);
            Groupe(w_oPlanning, "VIDE", 3);
            foreach (var w_Ressource in new[] { ("M1", "B", (short)2), ("M2", "B", (short)1), ("M3", "A", (short)1) })
            {
                var w_Row = w_oPlanning.dsRessource.RESSOURCE.NewRow();
                w_Row["COD_RESSOURCE"] = w_Ressource.Item1;
                w_Row["COD_GROUPE_RESSOURCE"] = w_Ressource.Item2;
                w_Row["ORDRE"] = w_Ressource.Item3;
                w_oPlanning.dsRessource.RESSOURCE.Rows.Add(w_Row);
            }

            // B, A and VIDE were added with ORDRE 2, 1 and 3, so the list comes back A, B, VIDE;
            // VIDE has no resource.
            var w_lstGroupes = claAppGestionGroupeRessource.GetListe(w_oPlanning.Bag, w_oPlanning, true);

            Assert.Equal(new[] { "A", "B", "VIDE" }, w_lstGroupes.Select(g => g.Code_Groupe_Ressource));
            // Inside group B, M2 with ORDRE 1 comes before M1 with ORDRE 2, and every listed
            // resource comes back read-only.
            Assert.Equal(new[] { "M2", "M1" }, w_lstGroupes[1].GetListeRessource().Select(r => r.Code_Ressource));
            Assert.All(w_lstGroupes[1].GetListeRessource(), r => Assert.True(r.Lecture_Seule));
            // GetFisrtRessource gives the group's lowest-ORDRE resource, M2 for B, and an empty
            // string for a group without resources.
            Assert.Equal("M2", claAppGestionGroupeRessource.GetFisrtRessource(w_oPlanning, "B"));
            Assert.Equal(string.Empty, claAppGestionGroupeRessource.GetFisrtRessource(w_oPlanning, "VIDE"));
        }
    }
}
