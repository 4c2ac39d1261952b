/*
 * Checks what a machine's compatibility with operation OP1 changes. It covers the machines the
 * resource picker offers, the setup times typed per technical element value, and the pop-up that
 * copies one machine's setup or rates to the other compatible machines. Each test starts from
 * Planning_Operation, which supplies the OP1 activity. Results are read from the planning's tables
 * once the form is closed.
 */
using System.Linq;
using System.Windows.Forms;
using DirectPlanning;
using DirectPlanning.AppLayer;
using DirectPlanning.WinLayer;
using Xunit;
using static Tests.WinLayer.WinLayerTestHelper;
using static Tests.Resources.ResourcesTestHelper;

namespace Tests.Resources
{
    public class MachinesCompatiblesTests
    {
        [Fact]
        public void A_machine_made_compatible_with_an_operation_is_the_one_the_resource_picker_offers_for_it()
        {
            ClaAppPlanning w_oPlanning = Planning_Operation(out _);
            using (var w_Picker = new frmPickerRessource(w_oPlanning.Bag, w_oPlanning))
            {
                // The option is registered first; the tree is read only after
                // Formulaire_Configurer and Codes_Filtrer_Liste have run.
                w_Picker.Ajoute_Option(1, "Machines compatibles", true, "OP1");
                w_Picker.Formulaire_Configurer();
                w_Picker.Codes_Filtrer_Liste();
                // The filtered tree holds a single family node whose children carry machine codes
                // in Tag, and only M1 is among them.
                TreeNode w_Famille = w_Picker.trv_List.Nodes.Cast<TreeNode>().Single();
                Assert.Equal(new object[] { "M1" }, w_Famille.Nodes.Cast<TreeNode>().Select(n => n.Tag).ToArray());

                w_Picker.trv_List.SelectedNode = w_Famille.Nodes[0];
                Cliquer(w_Picker.btn_OK);
                // Clicking OK with M1 selected stores it as the single chosen code.
                Assert.Equal(new[] { "M1" }, w_Picker._Code_Choisi);
            }
        }

        [Fact]
        public void Setup_times_typed_by_technical_element_value_replace_those_of_the_operation_on_the_machine()
        {
            ClaAppPlanning w_oPlanning = Planning_Operation(out claAppGestionActivite w_oActivite);
            claAppGestionRessource w_oRessource = null;
            claAppGestionRessource.Factory(w_oPlanning, "M1", ref w_oRessource);
            claAppGestionActiviteRessource w_oLien = null;
            claAppGestionActiviteRessource.Factory(w_oPlanning, "OP1", "M1", ref w_oLien, true);
            claAppGestionActiviteRessourceReglage w_oReglages = w_oLien.ActiviteReglage;
            // Code_Element_Technique_1 is set in the initializer, before Formulaire_Configurer
            // runs.
            using (var w_frm = new frmSaisieReglage(w_oPlanning.Bag, w_oPlanning) { Code_Element_Technique_1 = "BLEU" })
            {
                Assert.True(w_frm.Formulaire_Configurer(eModeSaisie.Modification, ref w_oActivite, ref w_oRessource, ref w_oLien, ref w_oReglages));
                // The grid lists the element values Rouge and Bleu, and the test expects the Bleu
                // row's duration cell in Khaki.
                Assert.Equal(new object[] { "Rouge", "Bleu" }, w_frm.gri_Reglages.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value).ToArray());
                Assert.Equal(System.Drawing.Color.Khaki, w_frm.gri_Reglages.Rows[1].Cells[1].Style.BackColor);
                w_frm.gri_Reglages.Rows[1].Cells[1].Value = 0.5;
                // The form is closed with an OK result so the typed 0.5 is kept.
                w_frm.DialogResult = DialogResult.OK;
                w_frm.Formulaire_Fermer();
            }
            var w_Duree = w_oPlanning.dsActiviteRessourceReglage.ACTIVITE_RESSOURCE_REGLAGE.Cast<dsActiviteRessourceReglage0.ACTIVITE_RESSOURCE_REGLAGERow>().Single();
            // Exactly one per-element row exists afterwards: OP1 on M1, element number 1, value
            // BLEU, duration 0.5. The link records element 1 as its setup element.
            Assert.Equal(new object[] { "OP1", "M1", (short)1, "BLEU", 0.5 }, new object[] { w_Duree.COD_ACTIVITE, w_Duree.COD_RESSOURCE, w_Duree.NUM_ELEMENT_TECHNIQUE_1, w_Duree.COD_ELEMENT_TECHNIQUE_1, w_Duree.DUREE_REGLAGE });
            Assert.Equal(1, w_oLien.Enregistrement.NUM_ELEMENT_TECHNIQUE_REGLAGE_1);
        }

        [Fact]
        public void The_resource_pop_up_copies_the_setup_of_a_machine_to_the_other_compatible_machines()
        {
            ClaAppPlanning w_oPlanning = Planning_Operation(out claAppGestionActivite w_oActivite);
            claAppGestionActiviteRessource w_oSource = null;
            claAppGestionActiviteRessource.Factory(w_oPlanning, "OP1", "M1", ref w_oSource, true);
            // The M1 source link gets a fast-mode setup type and a duration of 0.75; both must
            // reach M2.
            w_oSource.Enregistrement.TYPE_IMPOSITION_DUREE_REGLAGE = (short)ClaAppPlanning.eTypeImpositionDureeReglage.TC_DUREE_REGLAGE_MODE_FAST;
            w_oSource.Enregistrement.DUREE_REGLAGE = 0.75;
            claAppGestionActiviteRessource w_oDestination = Rendre_Compatible(w_oPlanning, w_oActivite, "M2");

            using (var w_frm = new frmPopUpRessource(w_oPlanning.Bag, w_oPlanning))
            {
                w_frm.ressourceOrigine = w_oPlanning.dsRessource.RESSOURCE.FindByCOD_RESSOURCE("M1");
                w_frm.Activite_Ressource = w_oActivite;
                w_frm.Affiche_Panel_Filtres = true;
                w_frm.Formulaire_Configurer();
                w_frm.rdo_Reglages.Checked = true;
                // With Reglages chosen, every compatible machine is added as a target, and the
                // copy ends with exactly one message.
                Cliquer(w_frm.btn_AjouterTout);
                Assert.Single(Messages(() => Cliquer(w_frm.btn_copier)));
            }
            // The M2 link is built again from the planning so the checks read the copied values.
            claAppGestionActiviteRessource.Factory(w_oPlanning, "OP1", "M2", ref w_oDestination, true);
            Assert.Equal(0.75, w_oDestination.Enregistrement.DUREE_REGLAGE);
            Assert.Equal((short)ClaAppPlanning.eTypeImpositionDureeReglage.TC_DUREE_REGLAGE_MODE_FAST, w_oDestination.Enregistrement.TYPE_IMPOSITION_DUREE_REGLAGE);
        }

        [Fact]
        public void Copying_only_the_rates_of_a_machine_keeps_the_setup_times_of_the_other_compatible_machine()
        {
            ClaAppPlanning w_oPlanning = Planning_Operation(out claAppGestionActivite w_oActivite);
            Rendre_Compatible(w_oPlanning, w_oActivite, "M2");
            // M2 gets its own per-element setup beforehand: BLEU at 0.5.
            w_oPlanning.dsActiviteRessourceReglage.ACTIVITE_RESSOURCE_REGLAGE.Rows.Add("OP1", "M2", (short)1, "BLEU", (short)0, "", 0.5);

            using (var w_frm = new frmPopUpRessource(w_oPlanning.Bag, w_oPlanning))
            {
                w_frm.ressourceOrigine = w_oPlanning.dsRessource.RESSOURCE.FindByCOD_RESSOURCE("M1");
                w_frm.Activite_Ressource = w_oActivite;
                w_frm.Affiche_Panel_Filtres = true;
                w_frm.Formulaire_Configurer();
                // Only rates are chosen, so M2's setup rows must come through the copy unchanged.
                w_frm.rdo_Cadences.Checked = true;
                Cliquer(w_frm.btn_AjouterTout);
                Assert.Single(Messages(() => Cliquer(w_frm.btn_copier)));
            }
            // Rows in Deleted state are skipped before their columns are read, since a deleted
            // DataRow throws on column access. Single then requires exactly one live M2 row.
            var w_Duree = w_oPlanning.dsActiviteRessourceReglage.ACTIVITE_RESSOURCE_REGLAGE.Cast<dsActiviteRessourceReglage0.ACTIVITE_RESSOURCE_REGLAGERow>().Single(r => r.RowState != System.Data.DataRowState.Deleted && r.COD_RESSOURCE == "M2");
            Assert.Equal(("BLEU", 0.5), (w_Duree.COD_ELEMENT_TECHNIQUE_1, w_Duree.DUREE_REGLAGE));
        }
    }
}
