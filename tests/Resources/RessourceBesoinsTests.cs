/*
 * Checks how a machine records its links to needs, its process information and its technical
 * elements. Each need is edited through its own `ctlRessourceBesoin`, which is built by `Controle`
 * and bound to the machine and to the need. Saving a control adds the association to
 * `Ressource_Besoin`, or removes it, and updates the counter columns on the resource and need
 * rows. The second test drives `claAppGestionRessource` directly, with no control involved.
 */
using System.Linq;
using DirectPlanning;
using DirectPlanning.AppLayer;
using DirectPlanning.WinLayer;
using Xunit;
using static Tests.Charts.ChartsTestHelper;

namespace Tests.Resources
{
    /// <summary>Ce que la fiche d'une machine (frmDetailRessource, qui attend la fenêtre principale) écrit par ses besoins, ses informations process et ses éléments techniques.</summary>
    public class RessourceBesoinsTests
    {
        /// <summary>
        /// Builds the edit control for one need in modification mode. The control is bound to the
        /// resource before `Controler_Charger` runs. When the need is not yet associated,
        /// `TryGetValue` leaves `w_Association` null, and the control loads with no existing link.
        /// </summary>
        private static ctlRessourceBesoin Controle(ClaAppPlanning p_oPlanning, claAppGestionRessource p_oRessource, int p_IdBesoin)
        {
            var w_Controle = new ctlRessourceBesoin();
            w_Controle.Controle_Initialiser(p_oPlanning.Bag, p_oPlanning);
            w_Controle.Controle_Configurer(eModeSaisie.Modification);
            w_Controle.Ressource = p_oRessource;
            claAppGestionBesoin w_Besoin = null;
            // The `Factory` call has to succeed. Otherwise `w_Besoin` stays null, and every later
            // step on this control would have no need to work on.
            Assert.True(claAppGestionBesoin.Factory(p_oPlanning, p_IdBesoin, ref w_Besoin));
            p_oRessource.Ressource_Besoin.TryGetValue(p_IdBesoin, out claAppGestionRessourceBesoin w_Association);
            w_Controle.Controler_Charger(w_Besoin, w_Association);
            return w_Controle;
        }

        [Fact]
        public void A_need_ticked_on_a_machine_is_associated_after_the_others_with_its_default_quantity_and_keeps_the_rank_it_is_moved_to()
        {
            ClaAppPlanning w_oPlanning = Planning();
            int w_Rs = RessourceSecondaire(w_oPlanning, "Opérateurs", 2);
            int[] w_Besoins = { Besoin(w_oPlanning, "Conduite", w_Rs), Besoin(w_oPlanning, "Réglage", w_Rs), Besoin(w_oPlanning, "Contrôle", w_Rs) };
            claAppGestionRessource w_oRessource = null;
            Assert.True(claAppGestionRessource.Factory(w_oPlanning, "R1", ref w_oRessource));
            ctlRessourceBesoin[] w_Controles = w_Besoins.Select(b => Controle(w_oPlanning, w_oRessource, b)).ToArray();

            // Réglage is saved first, so it becomes the first association even though it was
            // created second.
            w_Controles[1].chk_Besoin.Checked = true;
            w_Controles[1].num_Quantite.Value = 2.5m;
            Assert.True(w_Controles[1].EstModifier());
            Assert.True(w_Controles[1].Controle_Enregistrer());
            Assert.False(w_Controles[1].EstModifier());
            // La formule programmable demandée doit être choisie.
            w_Controles[0].chk_Besoin.Checked = true;
            w_Controles[0].chk_Formule.Checked = true;
            Assert.False(w_Controles[0].Controle_Enregistrer());
            w_Controles[0].chk_Formule.Checked = false;
            Assert.True(w_Controles[0].Controle_Enregistrer());

            // Associations follow save order, so Conduite comes after Réglage. Only Contrôle,
            // which was never saved, is still available.
            Assert.Equal(new[] { "Réglage", "Conduite" }, w_oRessource.Liste_Besoins_Associes().Select(b => b.Libelle));
            Assert.Equal(new[] { "Contrôle" }, w_oRessource.Liste_Besoins_Disponible().Select(b => b.Libelle));
            Assert.Equal(2.5, w_oRessource.Ressource_Besoin[w_Besoins[1]].Quantite_Defaut);
            // The resource row now counts two assigned needs, and the Réglage need row counts one
            // machine.
            Assert.Equal(2, w_oPlanning.dsRessource.RESSOURCE.FindByCOD_RESSOURCE("R1")["SUP_NB_BESOINS_AFFECTES"]);
            Assert.Equal(1, w_oPlanning.dsRessourceSecondaire.BESOIN.Rows.Find(w_Besoins[1])["SUP_NB_MACHINE_ASSOCIEES"]);

            // Moving Conduite up swaps it with Réglage, which gives Conduite rank 1.
            Tests.WinLayer.WinLayerTestHelper.Cliquer(w_Controles[0].btn_Monter);
            Assert.Equal(new[] { "Conduite", "Réglage" }, w_oRessource.Liste_Besoins_Associes().Select(b => b.Libelle));
            Assert.Equal(1, w_Controles[0].RessourceBesoin.Ordre);

            // Unticking and saving removes the association, so the need's machine count drops back
            // to 0.
            w_Controles[1].chk_Besoin.Checked = false;
            Assert.True(w_Controles[1].Controle_Enregistrer());
            Assert.Equal(new[] { "Conduite" }, w_oRessource.Liste_Besoins_Associes().Select(b => b.Libelle));
            Assert.Single(w_oRessource.Ressource_Besoin);
            Assert.Equal(0, w_oPlanning.dsRessourceSecondaire.BESOIN.Rows.Find(w_Besoins[1])["SUP_NB_MACHINE_ASSOCIEES"]);
        }

        [Fact]
        public void A_machine_shows_the_process_information_chosen_for_it_and_keeps_a_technical_element_its_operation_uses()
        {
            ClaAppPlanning w_oPlanning = ResourcesTestHelper.Planning_Operation(out _);
            // Process information rows 1 and 2 are made to exist in the configuration, so that
            // number 2 can be switched on and off on the machine.
            foreach (short w_Num in new short[] { 1, 2 })
            {
                var w_Info = w_oPlanning.dsConfigInfoProcess.CONFIG_INFO_PROCESS.NewRow();
                w_Info["NUM_INFO_PROCESS"] = w_Num;
                w_oPlanning.dsConfigInfoProcess.CONFIG_INFO_PROCESS.Rows.Add(w_Info);
            }
            claAppGestionRessource w_oRessource = null;
            Assert.True(claAppGestionRessource.Factory(w_oPlanning, "M1", ref w_oRessource));
            // Message events are turned off so the refusal below only fills `Dernier_Message`.
            w_oRessource.Active_Evenement_Message = false;

            w_oRessource.Maj_Info_Process(2, true);
            Assert.Equal(new short[] { 2 }, w_oRessource.Informations_Process_Actifs().Select(r => r.NUM_INFO_PROCESS));
            w_oRessource.Maj_Info_Process(2, false);
            Assert.False(w_oRessource.Est_Information_Process_Active_Sur_Ressource(2));

            // L'élément 1 règle la cadence de OP1 sur M1 : il reste porté.
            claAppGestionActiviteRessource w_oLien = null;
            // The operation/machine link is loaded so its first pass element can be pointed at
            // technical element 1.
            Assert.True(claAppGestionActiviteRessource.Factory(w_oPlanning, "OP1", "M1", ref w_oLien, true));
            w_oLien.Enregistrement.NUM_ELEMENT_TECHNIQUE_PASSAGE_1 = 1;
            // While the link uses element 1, turning it off is refused, and the message names
            // operation OP1.
            Assert.False(w_oRessource.Controle_Element_Technique_Change(1, false));
            Assert.Contains("OP1", w_oRessource.Dernier_Message);
            Assert.True(w_oRessource.Test_Element_Technique_Actif(1));
            // Once no link uses element 1, it can be turned off and then back on.
            w_oLien.Enregistrement.NUM_ELEMENT_TECHNIQUE_PASSAGE_1 = 0;
            Assert.True(w_oRessource.Controle_Element_Technique_Change(1, false));
            Assert.False(w_oRessource.Test_Element_Technique_Actif(1));
            Assert.True(w_oRessource.Controle_Element_Technique_Change(1, true));
            Assert.True(w_oRessource.Test_Element_Technique_Actif(1));
        }
    }
}
