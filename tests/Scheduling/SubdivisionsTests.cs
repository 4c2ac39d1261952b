/*
 * Tests task subdivision through claControleurSubdivision, wired to a task list view as the dialog
 * does. The constructor builds four tasks on resource R1, linked 1→2→3→4. Configurer chooses the
 * subdivision type, the main task and the number of parts, then activates that task's line.
 * Valider_Creation_Subdivisions writes the parts into the planning. ListeTachesAjoutees maps (task
 * id, part number) to the resulting task, and ListeLiensSupprimes lists the links removed.
 * Precedentes and Suivantes read the saved links back, so each test can check the routing that
 * results.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DirectPlanning;
using DirectPlanning.AppLayer;
using DirectPlanning.WinLayer;
using Xunit;

namespace Tests.Scheduling
{
    /// <summary>
    /// La subdivision d'une tâche comme frmDialogSubdivisions la mène : le contrôleur et la liste des
    /// tâches avec ses vues de subdivision. Gamme 1 -> 2 -> 3 -> 4 sur la ressource R1 ; la tâche 2
    /// a une quantité de 100 pour 200 minutes de passage.
    /// </summary>
    public class SubdivisionsTests : IDisposable
    {
        /// <summary>
        /// Task i starts 4·i hours after this day and ends 3 hours after it starts.
        /// </summary>
        private static readonly DateTime Jour = new DateTime(2026, 3, 2);
        private readonly ClaAppPlanning _oPlanning = new ClaAppPlanning(new claBag(), false);
        private readonly ctlSubdivision_ListeTaches _ctlVue = new ctlSubdivision_ListeTaches();
        private readonly claControleurSubdivision _oControleur;

        public SubdivisionsTests()
        {
            var w_Ressource = _oPlanning.dsRessource.RESSOURCE.NewRow();
            w_Ressource["COD_RESSOURCE"] = "R1";
            w_Ressource["LIB_RESSOURCE"] = "Presse";
            _oPlanning.dsRessource.RESSOURCE.Rows.Add(w_Ressource);
            // Task i gets quantity 50·i and duration 100·i, so task 2 has 100 and 200.
            for (long i = 1; i <= 4; i++)
            {
                var w_Row = _oPlanning.dsTache.TACHE.InitNewRow(i);
                w_Row.COD_RESSOURCE = "R1";
                w_Row.DATE_DEBUT_TACHE = Jour.AddHours(4 * i);
                w_Row.DATE_FIN_TACHE = Jour.AddHours(4 * i + 3);
                w_Row.QTE_PREVUE = 50 * i;
                w_Row.DUREE_PASSAGE_PREVUE = 100 * i;
                _oPlanning.dsTache.TACHE.AddTACHERow(w_Row);
            }

            var w_oLien = new claAppGestionLien(_oPlanning.Bag, _oPlanning);
            foreach (var (w_Source, w_Destination) in new[] { (1L, 2L), (2L, 3L), (3L, 4L) })
            {
                // Each link is saved right after it is added.
                w_oLien.Ajouter(w_Source, w_Destination);
                w_oLien.Enregistrer();
            }

            // Comme frmDialogSubdivisions.Formulaire_Initialiser puis Formulaire_Configurer.
            _ctlVue.Planning = _oPlanning;
            _oControleur = new claControleurSubdivision(_oPlanning.Bag, _oPlanning);
            _ctlVue.ControleurSubdivision = _oControleur;
        }

        public void Dispose() => _ctlVue.Dispose();

        /// <summary>
        /// Order of calls: type, main task, number of parts, then the main task's line is activated
        /// by its line number.
        /// </summary>
        private void Configurer(eTypeSubdivision p_Type, long p_IdTache, int p_intNbSubdivisions)
        {
            _oControleur.Changer_Type(p_Type);
            _oControleur.Tache_Principale = Tache(p_IdTache);
            _oControleur.NbSubdivisions = p_intNbSubdivisions;
            _oControleur.SetLigneActive(_oControleur.GetNumLigneID_Tache(p_IdTache), true, true);
        }

        private claAppGestionTache Tache(long p_Id)
        {
            claAppGestionTache w_oTache = null;
            // Returns null when Factory cannot find the task.
            return claAppGestionTache.Factory(_oPlanning, p_Id, ref w_oTache, true) ? w_oTache : null;
        }

        /// <summary>
        /// Ids of the tasks that p_Id links to, sorted so lists compare equal.
        /// </summary>
        private List<long> Suivantes(long p_Id) => _oPlanning.dsLien.LIEN.FindByID_TACHE_SOURCE(p_Id).Select(l => l.ID_TACHE_DESTINATION).OrderBy(i => i).ToList();

        /// <summary>
        /// Ids of the tasks linking to p_Id, sorted the same way.
        /// </summary>
        private List<long> Precedentes(long p_Id) => _oPlanning.dsLien.LIEN.FindByID_TACHE_DESTINATION(p_Id).Select(l => l.ID_TACHE_SOURCE).OrderBy(i => i).ToList();

        [Fact]
        public void A_task_split_in_three_gives_three_tasks_whose_quantities_add_up_to_the_original_between_the_same_neighbours()
        {
            Configurer(eTypeSubdivision.Scinder, 2, 3);
            // The lines follow the whole routing, from 1 to 4.
            Assert.Equal(new long[] { 1, 2, 3, 4 }, _oControleur.Lignes.Values.Select(l => l.IDTache));
            // 100 split in three gives 33, 33 and 34, with the remainder going to the last part.
            Assert.Equal(new long[] { 33, 33, 34 }, _oControleur.Subdivisions.Values.Select(v => v.GetQuantite(1)));

            Assert.True(_oControleur.Valider_Creation_Subdivisions());

            List<claAppGestionTache> w_Parts = _oControleur.ListeTachesAjoutees.Where(t => t.Key.Item1 == 2).OrderBy(t => t.Key.Item2).Select(t => t.Value).ToList();
            Assert.Equal(3, w_Parts.Count);
            // Part 1 keeps the original id, 2.
            Assert.Equal(2, w_Parts[0].Identifiant);
            Assert.Equal(100, w_Parts.Sum(t => t.Enregistrement.QTE_PREVUE));
            Assert.Equal(200, w_Parts.Sum(t => t.Enregistrement.DUREE_PASSAGE_PREVUE));
            // 4 original tasks plus 2 new parts gives 6.
            Assert.Equal(6, _oPlanning.dsTache.TACHE.Rows.Count);
            foreach (claAppGestionTache w_Part in w_Parts)
            {
                // Every part sits between 1 and 3, so no link is removed.
                Assert.Equal(new List<long> { 1 }, Precedentes(w_Part.Identifiant));
                Assert.Equal(new List<long> { 3 }, Suivantes(w_Part.Identifiant));
            }
            Assert.Empty(_oControleur.ListeLiensSupprimes);
            // Parts of one task count as the same subdivision.
            Assert.True(claControleurSubdivision.Controle_Meme_subdivision(w_Parts));
        }

        [Fact]
        public void A_split_routing_gives_each_subdivision_its_own_chain_of_the_active_tasks()
        {
            Configurer(eTypeSubdivision.Scinder, 2, 2);
            // Also activates task 3, so the run 2→3 is split into two parallel chains.
            _oControleur.SetLigneActive(_oControleur.GetNumLigneID_Tache(3), true, false);
            // Dans l'aperçu, la part 2 de la tâche 2 précède la part 2 de la tâche 3.
            long w_IdApercu2 = _oControleur.GetIdentitifiant_Subdivision(2, 2), w_IdApercu3 = _oControleur.GetIdentitifiant_Subdivision(3, 2);
            // Gamme_Temporaire is the preview routing. The node for part 2 of task 2 links out to
            // part 2 of task 3.
            Assert.Contains(_oControleur.Gamme_Temporaire.Find(n => n.lngIdentifiant == w_IdApercu2).Sortant, n => n.lngIdentifiant == w_IdApercu3);

            Assert.True(_oControleur.Valider_Creation_Subdivisions());

            long w_Part2 = _oControleur.ListeTachesAjoutees[Tuple.Create(2L, 2)].Identifiant;
            long w_Part3 = _oControleur.ListeTachesAjoutees[Tuple.Create(3L, 2)].Identifiant;
            Assert.Equal(new List<long> { 1 }, Precedentes(w_Part2));
            Assert.Equal(new List<long> { w_Part3 }, Suivantes(w_Part2));
            Assert.Equal(new List<long> { 4 }, Suivantes(w_Part3));
            // The original task 2 keeps 3 as its successor. Part 2 forms its own chain: 1, then
            // the part of 2, then the part of 3, then 4.
            Assert.Equal(new List<long> { 3 }, Suivantes(2));
            // Parts of different tasks are not the same subdivision.
            Assert.False(claControleurSubdivision.Controle_Meme_subdivision(new List<claAppGestionTache> { Tache(w_Part2), Tache(w_Part3) }));
        }

        [Fact]
        public void A_fractioned_task_becomes_a_chain_of_parts_that_takes_over_its_predecessors()
        {
            // Fractionner puts the parts in a chain in front of the original task.
            Configurer(eTypeSubdivision.Fractionner, 2, 3);

            Assert.True(_oControleur.Valider_Creation_Subdivisions());

            long w_Part2 = _oControleur.ListeTachesAjoutees[Tuple.Create(2L, 2)].Identifiant;
            long w_Part3 = _oControleur.ListeTachesAjoutees[Tuple.Create(2L, 3)].Identifiant;
            // The chain runs 1 → part 3 → part 2 → 2 → 3.
            Assert.Equal(new List<long> { 1 }, Precedentes(w_Part3));
            Assert.Equal(new List<long> { w_Part2 }, Suivantes(w_Part3));
            Assert.Equal(new List<long> { 2 }, Suivantes(w_Part2));
            Assert.Equal(new List<long> { w_Part2 }, Precedentes(2));
            Assert.Equal(new List<long> { 3 }, Suivantes(2));
            // The direct link 1→2 is the only one removed.
            Assert.Equal(new[] { Tuple.Create(1L, 2L) }, _oControleur.ListeLiensSupprimes);
        }

        [Fact]
        public void Merging_the_parts_gives_back_the_original_task_with_its_quantity_and_links()
        {
            Configurer(eTypeSubdivision.Fractionner, 2, 3);
            Assert.True(_oControleur.Valider_Creation_Subdivisions());
            List<claAppGestionTache> w_Parts = _oControleur.ListeTachesAjoutees.Values.Select(t => Tache(t.Identifiant)).ToList();
            // A part and task 3 are not the same subdivision.
            Assert.False(claControleurSubdivision.Controle_Meme_subdivision(new List<claAppGestionTache> { w_Parts[0], Tache(3) }));

            // Here this returns task 2 itself, which is the task kept by the merge.
            claAppGestionTache w_oGardee = claControleurSubdivision.get_Tache_Subdivision_Minimum(w_Parts);
            // Merges the other parts into the kept task. Four tasks remain, with quantity 100,
            // duration 200 and links 1→2→3.
            claControleurSubdivision.Refusionne_Taches(w_oGardee, w_Parts);

            Assert.Equal(2, w_oGardee.Identifiant);
            Assert.Equal(4, _oPlanning.dsTache.TACHE.Select().Length);
            Assert.Equal(100, Tache(2).Enregistrement.QTE_PREVUE);
            Assert.Equal(200, Tache(2).Enregistrement.DUREE_PASSAGE_PREVUE);
            Assert.Equal(new List<long> { 1 }, Precedentes(2));
            Assert.Equal(new List<long> { 3 }, Suivantes(2));
        }

        [Fact]
        public void Parts_stay_a_continuous_run_of_the_routing_and_keep_their_total()
        {
            Configurer(eTypeSubdivision.Scinder, 2, 2);
            int w_Ligne2 = _oControleur.GetNumLigneID_Tache(2), w_Ligne3 = _oControleur.GetNumLigneID_Tache(3), w_Ligne4 = _oControleur.GetNumLigneID_Tache(4);

            // Active lines must form an unbroken run that contains the main task.
            _oControleur.SetLigneActive(w_Ligne4, true, false);        // 4 ne touche pas 2 : refusée
            Assert.False(_oControleur.LigneActive(w_Ligne4));
            _oControleur.SetLigneActive(w_Ligne3, true, false);
            _oControleur.SetLigneActive(w_Ligne4, true, false);
            _oControleur.SetLigneActive(w_Ligne3, false, false);       // 3 couperait 2 de 4 : refusée
            Assert.True(_oControleur.LigneActive(w_Ligne3));

            // Une quantité changée dans une part est reprise par l'autre ; trop grande, elle est refusée.
            _oControleur.Modifie_Quantite(1, w_Ligne2, 70);
            // Part 1 is set to 70, so part 2 takes 100 − 70 = 30. Durations follow proportionally:
            // 200·70/100 = 140 and 60.
            Assert.Equal(new long[] { 70, 30 }, _oControleur.Subdivisions.Values.Select(v => v.GetQuantite(w_Ligne2)));
            Assert.Equal(new int[] { 140, 60 }, _oControleur.Subdivisions.Values.Select(v => v.GetDuree(w_Ligne2)));
            // 100 would leave 0 for part 2, so the change is refused and 70/30 stays.
            _oControleur.Modifie_Quantite(2, w_Ligne2, 100);
            Assert.Equal(new long[] { 70, 30 }, _oControleur.Subdivisions.Values.Select(v => v.GetQuantite(w_Ligne2)));
        }
    }
}
