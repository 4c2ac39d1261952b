/*
 * UI tests of the list forms: the reference-data list of one datum, the operations list filtered
 * by machine, and the three lists the ribbon opens. The first two tests build their data on a
 * planning from WinLayerTestHelper.Planning and open the form directly. The third drives the main
 * window through RubanTestHelper, first creating a reference datum so the ribbon's reference-data
 * menu has an entry.
 */
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DirectPlanning;
using DirectPlanning.WinLayer;
using Tests.Start;
using Xunit;
using static Tests.WinLayer.WinLayerTestHelper;

namespace Tests.Config
{
    public class ListesConfigTests
    {
        [Fact]
        public void The_reference_data_list_shows_the_values_of_its_datum_under_its_name_and_deletes_one()
        {
            var w_oPlanning = Planning();
            w_oPlanning.dsDonneesReference.CONFIG_DONNEE_REF.Rows.Add((short)3, "Couleurs", (short)1);
            var w_Valeurs = w_oPlanning.dsDonneesReference.DONNEE_REF;
            w_Valeurs.Rows.Add((short)3, "RG", "Rouge", Color.Red.ToArgb());
            w_Valeurs.Rows.Add((short)3, "BL", "Bleu", Color.Blue.ToArgb());
            // This value belongs to datum 4, which the list of datum 3 must not show.
            w_Valeurs.Rows.Add((short)4, "X", "Autre", Color.Gray.ToArgb());
            using (var w_frm = new frmListeDonneesRef(w_oPlanning.Bag, w_oPlanning))
            {
                Assert.True(w_frm.Formulaire_Configurer(eModeSaisie.Modification, 3));
                Assert.Equal("Couleurs", w_frm.Text);
                var w_Vue = (DataView)w_frm.gri_Liste.DataSource;
                // Rows come sorted by code, so BL comes before RG even though RG was added first.
                Assert.Equal(new[] { "BL", "RG" }, new[] { w_Vue[0]["COD_DONNEE_REF"], w_Vue[1]["COD_DONNEE_REF"] });

                w_frm.gri_Liste.CurrentRowIndex = 1;
                // Row 1 is RG. The delete click must raise exactly one prompt, which
                // ConfigTestHelper.Oui answers yes.
                Assert.Single(ConfigTestHelper.Oui(() => w_frm.ts_btn_Liste_Supprimer.PerformClick()));
            }
            Assert.Null(w_Valeurs.FindByNUM_DONNEE_REFCOD_DONNEE_REF(3, "RG"));
            Assert.NotNull(w_Valeurs.FindByNUM_DONNEE_REFCOD_DONNEE_REF(3, "BL"));
        }
    
        [Fact]
        public void The_operations_list_of_a_machine_shows_only_the_operations_linked_to_it()
        {
            var w_oPlanning = Planning();
            foreach (var w_Code in new[] { "TOUR", "FRAISE", "PERCE" })
            {
                var w_Row = w_oPlanning.dsActivite.ACTIVITE.NewRow();
                w_Row["COD_ACTIVITE"] = w_Code;
                w_Row["LIB_ACTIVITE"] = "Opération " + w_Code;
                w_oPlanning.dsActivite.ACTIVITE.Rows.Add(w_Row);
            }
            // Activities link to machines through a family row: id 1 links TOUR to M1, 2 links
            // PERCE to M1 and 3 links FRAISE to M2, so machine M1 owns TOUR and PERCE only.
            foreach (var (w_Id, w_Activite, w_Machine) in new[] { (1, "TOUR", "M1"), (2, "PERCE", "M1"), (3, "FRAISE", "M2") })
            {
                var w_Famille = w_oPlanning.dsActivite_Famille_Ressource.ACTIVITE_FAMILLE_RESSOURCE.NewRow();
                w_Famille["ID_ACTIVITE_FAMILLE_RESSOURCE"] = w_Id;
                w_Famille["COD_ACTIVITE"] = w_Activite;
                w_oPlanning.dsActivite_Famille_Ressource.ACTIVITE_FAMILLE_RESSOURCE.Rows.Add(w_Famille);
                var w_Lien = w_oPlanning.dsActiviteRessource.ACTIVITE_RESSOURCE.NewRow();
                w_Lien["ID_ACTIVITE_FAMILLE_RESSOURCE"] = w_Id;
                w_Lien["COD_RESSOURCE"] = w_Machine;
                w_oPlanning.dsActiviteRessource.ACTIVITE_RESSOURCE.Rows.Add(w_Lien);
            }
            using (var w_frm = new frmListeOperations(w_oPlanning.Bag, w_oPlanning) { Filtre_Machine = "M1" })
            {
                Assert.True(w_frm.Formulaire_Configurer(eModeSaisie.Modification, "PERCE"));
                var w_Vue = (DataView)w_frm.gri_Liste.DataSource;
                Assert.Equal(new object[] { "PERCE", "TOUR" }, new[] { w_Vue[0]["COD_ACTIVITE"], w_Vue[1]["COD_ACTIVITE"] });
                // FRAISE, linked only to M2, is left out, and the two others come sorted by code.
                Assert.Equal(2, w_Vue.Count);
            }
        }

        [Fact]
        public void The_units_operations_and_reference_data_lists_open_from_the_ribbon_with_their_whole_toolbar_every_column_and_Fermer_in_view()
        {
            using (var w_oTest = new RubanTestHelper())
            {
                frmMain w_frm = w_oTest.Fenetre;
                // La donnée de référence « Couleurs », créée par Configuration › Données de référence.
                w_oTest.Cliquer(w_frm.rbtConfiguration_DonneesRef, f =>
                {
                    var w_Config = (frmConfigListeDonneesRef)f;
                    // The Nouveau click opens the datum dialog, which Fenetres hands to the lambda
                    // to name it Couleurs and confirm. The test then expects this datum as the
                    // first drop-down item of rbtEntites_DonneesRef.
                    FenetrePrincipaleTests.Fenetres(d =>
                    {
                        ((frmConfigDonneeRef)d).txt_Lib.BoxText = "Couleurs";
                        ((frmConfigDonneeRef)d).btn_OK.PerformClick();
                    }, () => w_Config.ts_btn_Liste_Nouveau.PerformClick());
                    w_Config.btn_Fermer.PerformClick();
                });
                var w_lstVues = new List<string>();
                foreach (RibbonItem w_Bouton in new[] { w_frm.rbtDonnees_UniteOeuvres, w_frm.rbtDonnees_Operations, w_frm.rbtEntites_DonneesRef.DropDownItems[0] })
                    w_oTest.Cliquer(w_Bouton, f =>
                    {
                        var w_Liste = (frmAdvListeRoot)f;
                        var w_Colonnes = w_Liste.gri_Liste.TableStyles[0].GridColumnStyles.Cast<DataGridColumnStyle>();
                        // Each list yields its title, the placement of its four toolbar buttons,
                        // whether the summed column widths fit the grid's client width, and
                        // whether Fermer lies inside pan_Bas.
                        w_lstVues.Add(w_Liste.Text + ": " + string.Join(" ", new[] { w_Liste.ts_btn_Liste_Nouveau, w_Liste.ts_btn_Liste_Modifier, w_Liste.ts_btn_Liste_Dupliquer, w_Liste.ts_btn_Liste_Supprimer }.Select(b => b.Placement))
                            + " " + (w_Colonnes.Sum(c => c.Width) <= w_Liste.gri_Liste.ClientSize.Width) + " " + w_Liste.pan_Bas.ClientRectangle.Contains(w_Liste.btn_Fermer.Bounds));
                        w_Liste.btn_Fermer.PerformClick();
                    });
                // Placement Main means each button sits on the strip rather than in its overflow.
                // True True means every column fits and Fermer is in view.
                Assert.Equal(new[] { "Unités d'œuvre", "Opérations", "Couleurs" }.Select(t => t + ": Main Main Main Main True True"), w_lstVues);
            }
        }
    }
}
