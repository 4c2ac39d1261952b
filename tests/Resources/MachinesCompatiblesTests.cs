using System.Linq;
using System.Windows.Forms;
using DirectPlanning;
using DirectPlanning.AppLayer;
using DirectPlanning.WinLayer;
using Xunit;
using static Tests.WinLayer.WinLayerTestHelper;

namespace Tests.Resources
{
    public class MachinesCompatiblesTests
    {
        /// <summary>L'opération OP1, et les machines M1 et M2 qui portent l'élément technique 1 (valeurs ROUGE et BLEU) ; seule M1 est compatible avec OP1.</summary>
        private static ClaAppPlanning Planning_Operation(out claAppGestionActivite p_oActivite)
        {
            ClaAppPlanning w_oPlanning = Planning();
            w_oPlanning.dsConfigElementTechnique.CONFIG_ELEMENT_TECHNIQUE.Rows.Add((short)1, "Couleur", "Code", "Libellé");
            w_oPlanning.dsElementTechnique.ELEMENT_TECHNIQUE.Rows.Add((short)1, "ROUGE", "Rouge", 0, (short)1);
            w_oPlanning.dsElementTechnique.ELEMENT_TECHNIQUE.Rows.Add((short)1, "BLEU", "Bleu", 0, (short)2);
            foreach (var w_strCode in new[] { "M1", "M2" })
            {
                var w_Row = w_oPlanning.dsRessource.RESSOURCE.NewRow();
                w_Row["COD_RESSOURCE"] = w_strCode;
                w_Row["LIB_RESSOURCE"] = "Machine " + w_strCode;
                w_oPlanning.dsRessource.RESSOURCE.Rows.Add(w_Row);
                w_oPlanning.dsRessource.RESSOURCE_ELEMENT_TECHNIQUE.Rows.Add(w_strCode, (short)1, "ROUGE");
            }
            p_oActivite = new claAppGestionActivite(w_oPlanning.Bag, w_oPlanning);
            p_oActivite.Ajouter("OP1");
            p_oActivite.Enregistrement.LIB_ACTIVITE = "Impression";
            int w_Erreur = 0;
            Assert.True(p_oActivite.Valider(ref w_Erreur));
            p_oActivite.Enregistrer();
            p_oActivite.Charger_RessourceFamille(false);
            Rendre_Compatible(w_oPlanning, p_oActivite, "M1");
            return w_oPlanning;
        }

        /// <summary>Ce que fait l'écran des machines compatibles quand une machine est posée dans la première famille de l'opération.</summary>
        private static claAppGestionActiviteRessource Rendre_Compatible(ClaAppPlanning p_oPlanning, claAppGestionActivite p_oActivite, string p_strMachine)
        {
            var w_oLien = new claAppGestionActiviteRessource(p_oPlanning.Bag, p_oPlanning);
            Assert.True(w_oLien.Ajouter("OP1", p_strMachine, p_oActivite.ActiviteFamille.getIdentifiantFamille(1)));
            int w_Erreur = 0;
            Assert.True(w_oLien.Valider(ref w_Erreur));
            w_oLien.Enregistrer();
            return w_oLien;
        }

        [Fact]
        public void A_machine_made_compatible_with_an_operation_is_the_one_the_resource_picker_offers_for_it()
        {
            ClaAppPlanning w_oPlanning = Planning_Operation(out _);
            using (var w_Picker = new frmPickerRessource(w_oPlanning.Bag, w_oPlanning))
            {
                w_Picker.Ajoute_Option(1, "Machines compatibles", true, "OP1");
                w_Picker.Formulaire_Configurer();
                w_Picker.Codes_Filtrer_Liste();
                TreeNode w_Famille = w_Picker.trv_List.Nodes.Cast<TreeNode>().Single();
                Assert.Equal(new object[] { "M1" }, w_Famille.Nodes.Cast<TreeNode>().Select(n => n.Tag).ToArray());

                w_Picker.trv_List.SelectedNode = w_Famille.Nodes[0];
                Cliquer(w_Picker.btn_OK);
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
            using (var w_frm = new frmSaisieReglage(w_oPlanning.Bag, w_oPlanning) { Code_Element_Technique_1 = "BLEU" })
            {
                Assert.True(w_frm.Formulaire_Configurer(eModeSaisie.Modification, ref w_oActivite, ref w_oRessource, ref w_oLien, ref w_oReglages));
                Assert.Equal(new object[] { "Rouge", "Bleu" }, w_frm.gri_Reglages.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value).ToArray());
                Assert.Equal(System.Drawing.Color.Khaki, w_frm.gri_Reglages.Rows[1].Cells[1].Style.BackColor);
                w_frm.gri_Reglages.Rows[1].Cells[1].Value = 0.5;
                w_frm.DialogResult = DialogResult.OK;
                w_frm.Formulaire_Fermer();
            }
            var w_Duree = w_oPlanning.dsActiviteRessourceReglage.ACTIVITE_RESSOURCE_REGLAGE.Cast<dsActiviteRessourceReglage0.ACTIVITE_RESSOURCE_REGLAGERow>().Single();
            Assert.Equal(new object[] { "OP1", "M1", (short)1, "BLEU", 0.5 }, new object[] { w_Duree.COD_ACTIVITE, w_Duree.COD_RESSOURCE, w_Duree.NUM_ELEMENT_TECHNIQUE_1, w_Duree.COD_ELEMENT_TECHNIQUE_1, w_Duree.DUREE_REGLAGE });
            Assert.Equal(1, w_oLien.Enregistrement.NUM_ELEMENT_TECHNIQUE_REGLAGE_1);
        }

        [Fact]
        public void The_resource_pop_up_copies_the_setup_of_a_machine_to_the_other_compatible_machines()
        {
            ClaAppPlanning w_oPlanning = Planning_Operation(out claAppGestionActivite w_oActivite);
            claAppGestionActiviteRessource w_oSource = null;
            claAppGestionActiviteRessource.Factory(w_oPlanning, "OP1", "M1", ref w_oSource, true);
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
                Cliquer(w_frm.btn_AjouterTout);
                Assert.Single(Messages(() => Cliquer(w_frm.btn_copier)));
            }
            claAppGestionActiviteRessource.Factory(w_oPlanning, "OP1", "M2", ref w_oDestination, true);
            Assert.Equal(0.75, w_oDestination.Enregistrement.DUREE_REGLAGE);
            Assert.Equal((short)ClaAppPlanning.eTypeImpositionDureeReglage.TC_DUREE_REGLAGE_MODE_FAST, w_oDestination.Enregistrement.TYPE_IMPOSITION_DUREE_REGLAGE);
        }
    }
}