/*
 * Checks two layer calls that the main window's commands rely on: the earliest start computed from
 * a task's markers, and the reference-list zones of an entity configuration and of the process
 * informations. Both tests start from the file tests' example planning and add rows directly to
 * its datasets.
 */
using System;
using System.Linq;
using DirectPlanning;
using Xunit;

namespace Tests.Start
{
    /// <summary>Ce que les commandes de la fenêtre principale demandent à la couche : marqueurs d'une tâche, zones des configurations.</summary>
    public class CommandesCoucheTests
    {
        [Fact]
        public void A_marker_received_after_the_task_start_postpones_the_task_unless_it_is_started()
        {
            var w_oPlanning = Tests.Layer.FichierDPTests.Planning_Exemple();
            // Tasks 1 and 2 get the same active marker, expected at noon.
            foreach (long w_Id in new long[] { 1, 2 })
            {
                var w_Marqueur = (dsTache1.TACHE_MARQUEURRow)w_oPlanning.dsTache.TACHE_MARQUEUR.NewRow();
                w_Marqueur.ID_TACHE = w_Id;
                w_Marqueur.NUM_MARQUEUR = 1;
                w_Marqueur.FLAG_ACTIF = true;
                w_Marqueur.DATE_RECEPTION_PREVUE = new DateTime(2024, 3, 4, 12, 0, 0);
                w_oPlanning.dsTache.TACHE_MARQUEUR.AddTACHE_MARQUEURRow(w_Marqueur);
            }
            claAppGestionTache w_oTache = null;
            // Factory fills the ref argument with the manager for task 2 and returns whether that
            // succeeded.
            Assert.True(claAppGestionTache.Factory(w_oPlanning, 2, ref w_oTache));
            // With 90 minutes of duration, a start moved to noon must end at 13:30.
            w_oTache.Enregistrement.DUREE_PASSAGE_PREVUE = 90;

            w_oTache.Calcul_Date_Plus_Tot_Marqueurs();
            // Task 2's start is moved to the marker's reception time because that time is later
            // than its start.
            Assert.Equal(new DateTime(2024, 3, 4, 12, 0, 0), w_oTache.Date_Debut_Tache);
            Assert.Equal(new DateTime(2024, 3, 4, 13, 30, 0), w_oTache.Date_Fin_Tache);

            // La tâche 1 est commencée : elle reste où elle est.
            Assert.True(claAppGestionTache.Factory(w_oPlanning, 1, ref w_oTache));
            w_oTache.Calcul_Date_Plus_Tot_Marqueurs();
            // Task 1 is started, so it keeps its 07:30 start even though the marker arrives later.
            Assert.Equal(new DateTime(2024, 3, 4, 7, 30, 0), w_oTache.Date_Debut_Tache);
        }

        [Fact]
        public void The_reference_list_zones_of_an_entity_and_of_the_process_informations_are_the_highlight_sources()
        {
            var w_oPlanning = Tests.Layer.FichierDPTests.Planning_Exemple();
            var w_Entite = (dsConfigEntite0.CONFIG_ENTITERow)w_oPlanning.dsConfigEntite.CONFIG_ENTITE.NewRow();
            w_Entite.NUM_ENTITE = 2;
            w_Entite["LABEL_ENTITE"] = "Client";
            w_Entite["LABEL_PARAM_1"] = "Remarque";
            // Type 1 is not a reference-list zone, so this parameter is not reported as a source.
            w_Entite["TYPE_PARAM_1"] = 1L;
            w_Entite["LABEL_PARAM_3"] = "Catégorie";
            // The data number 5 sits above bit 16 and the zone type in the low bits. It reads back
            // as Num_Donnee 5, and the parameter index gives Num_Zone_ZP 3.
            w_Entite["TYPE_PARAM_3"] = (5L << 16) | (long)eNumTypeZone.LISTE_DONNEE_REF;
            w_oPlanning.dsConfigEntite.CONFIG_ENTITE.Rows.Add(w_Entite);
            // Inserted as 4 then 2, while the list asserted below comes back ordered 2 then 4.
            foreach (short w_Num in new short[] { 4, 2 })
            {
                var w_Info = w_oPlanning.dsConfigInfoProcess.CONFIG_INFO_PROCESS.NewRow();
                w_Info["NUM_INFO_PROCESS"] = w_Num;
                w_Info["LABEL_INFO_PROCESS"] = "Process " + w_Num;
                w_oPlanning.dsConfigInfoProcess.CONFIG_INFO_PROCESS.Rows.Add(w_Info);
            }

            var w_oConfig = new claAppGestionConfigEntite(w_oPlanning.Bag, w_oPlanning);
            Assert.True(w_oConfig.Charger(2));
            var w_Source = Assert.Single(w_oConfig.getListeReference());
            Assert.Equal(eTypeElementSource.eGroupement, w_Source.eTypeSource);
            Assert.Equal(2, w_Source.NumSource);
            Assert.Equal(3, w_Source.Num_Zone_ZP);
            Assert.Equal(5, w_Source.Num_Donnee);
            Assert.Equal("Catégorie", w_Source.Nom_Zone);

            var w_lstInfos = claAppGestionConfigInformationProcess.ListeInformationsProcess(w_oPlanning.Bag, w_oPlanning);
            Assert.Equal(new short[] { 2, 4 }, w_lstInfos.Select(i => i.Numero));
            Assert.Equal("Process 2", w_lstInfos[0].Libelle);
            // A process information with no reference zone yields an empty source list, not null.
            Assert.Empty(w_lstInfos[0].getListeReference());
        }
    }
}
