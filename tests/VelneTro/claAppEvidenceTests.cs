/*
 * Checks the highlighting of tasks that match a criterion. Three tasks are put on one machine and
 * one on another. A context is chosen with ContexteChange, a task is selected in the planning, and
 * SelectionChange is given the size of the selection. claAppEvidence then rebuilds Liste_Courante
 * in date order and sets the current colour and task. The Positionne_* methods walk that list and
 * stop at its ends. Setting Actif turns the display on or off, and turning it off drops the list.
 */
using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using DirectPlanning;
using DirectPlanning.AppLayer;
using VelneTro.AppLayer;
using Xunit;

namespace Tests.VelneTro
{
    /// <summary>
    /// Tests in the same xUnit collection never run in parallel, which keeps these forms apart from
    /// the other tests in that collection.
    /// </summary>
    [Collection("WinForms")]
    public class claAppEvidenceTests : IDisposable
    {
        /// <summary>
        /// Only TOUR gets this colour, so Couleur_Courante shows which resource was picked.
        /// </summary>
        private const int COULEUR_TOUR = unchecked((int)0xFF3366CC);
        private readonly Form _frmMain = new Form();
        private readonly ClaAppPlanning _oPlanning = new ClaAppPlanning(new claBag(), false);
        private readonly claAppEvidence _oEvidence;

        /// <summary>Tâches 1, 3 et 4 sur le tour (4 puis 1 puis 3 dans le temps), 2 sur la fraiseuse.</summary>
        public claAppEvidenceTests()
        {
            var ressources = _oPlanning.dsRessource.RESSOURCE;
            foreach (var code in new[] { "TOUR", "FRAISE" })
            {
                var ligne = ressources.NewRow();
                ligne["COD_RESSOURCE"] = code;
                ligne["COULEUR"] = code == "TOUR" ? COULEUR_TOUR : 0;
                ressources.Rows.Add(ligne);
            }

            // By start time the order on TOUR is 4 at 7h, 1 at 8h and 3 at 10h, while task 2 is
            // alone on FRAISE at 9h.
            foreach (var (id, ressource, heure) in new[] { (1L, "TOUR", 8), (2L, "FRAISE", 9), (3L, "TOUR", 10), (4L, "TOUR", 7) })
            {
                var tache = _oPlanning.dsTache.TACHE.InitNewRow(id);
                tache.COD_RESSOURCE = ressource;
                tache.DATE_DEBUT_TACHE = new DateTime(2024, 3, 4, heure, 0, 0);
                // Even ids, tasks 2 and 4, are the ones flagged for the button criterion.
                tache.SUP_A_CONTROLER = id % 2 == 0 ? 1 : 0;
                // Zone 2 holds "A" for every task except task 2, which holds "B".
                tache.set_DONNEE_PARAM(2, id == 2 ? "B" : "A");
                _oPlanning.dsTache.TACHE.AddTACHERow(tache);
            }

            // It is built after the rows are in place.
            _oEvidence = new claAppEvidence(_oPlanning, _oPlanning.Bag, _frmMain);
        }

        public void Dispose()
        {
            _frmMain.Dispose();
        }

        /// <summary>
        /// Lists the ids of the current list in the order of the list.
        /// </summary>
        private long[] Ids() => _oEvidence.Liste_Courante.Select(i => i.Id_Tache).ToArray();

        [Fact]
        public void The_same_resource_criterion_selects_the_tasks_of_the_current_resource_and_navigation_walks_them_in_date_order()
        {
            _oEvidence.ContexteChange(eCleCriteresRapides.Resource);
            _oPlanning.Selectionner_Tache(1);
            _oEvidence.SelectionChange(1);

            Assert.Equal(new[] { 4L, 1L, 3L }, Ids());
            Assert.Equal(COULEUR_TOUR, _oEvidence.Couleur_Courante);
            Assert.Equal(1L, _oEvidence.TacheCourante);

            Assert.Equal(4L, _oEvidence.Positionne_Premier_Element());
            // At the first element, going back stays on 4. Likewise, going forward from 3 stays on
            // 3 and sets PositionFin.
            Assert.Equal(4L, _oEvidence.Positionne_Element_Precedent());
            Assert.Equal(1L, _oEvidence.Positionne_Element_Suivant());
            Assert.Equal(3L, _oEvidence.Positionne_Element_Suivant());
            Assert.Equal(3L, _oEvidence.Positionne_Element_Suivant());
            Assert.True(_oEvidence.PositionFin);
            // From the last element, the previous one is 1.
            Assert.Equal(1L, _oEvidence.Positionne_Element_Precedent());
            Assert.Equal(3L, _oEvidence.Positionne_Dernier_Element());
        }

        [Fact]
        public void Activating_shows_the_list_a_new_selection_replaces_it_and_deactivating_clears_it()
        {
            _oEvidence.ContexteChange(eCleCriteresRapides.Resource);
            _oPlanning.Selectionner_Tache(1);
            _oEvidence.SelectionChange(1);

            _oEvidence.Actif = true;
            Assert.Equal(eStatutEvidence.Afficher, _oEvidence.Statut);

            _oPlanning.Selectionner_Tache(2);
            // A new single selection replaces the list. Task 2 is alone on FRAISE.
            _oEvidence.SelectionChange(1);
            Assert.Equal(new[] { 2L }, Ids());

            // With a selection of two, the display is suspended and there is no current task (-1).
            _oEvidence.SelectionChange(2);
            Assert.Equal(eStatutEvidence.Suspendu, _oEvidence.Statut);
            Assert.Equal(-1L, _oEvidence.TacheCourante);

            _oEvidence.Actif = false;
            // Turning it off clears the list and stops walking it.
            Assert.Equal(eStatutEvidence.Inactif, _oEvidence.Statut);
            Assert.Null(_oEvidence.Liste_Courante);
            Assert.False(_oEvidence.Active_Parcours);
        }

        [Fact]
        public void Deactivating_while_on_an_element_of_the_list_leaves_no_next_element()
        {
            _oEvidence.ContexteChange(eCleCriteresRapides.Resource);
            _oPlanning.Selectionner_Tache(1);
            _oEvidence.SelectionChange(1);
            _oEvidence.Actif = true;
            Assert.Equal(4L, _oEvidence.Positionne_Premier_Element());
            Assert.True(_oEvidence.PositionSuivante);

            // The ribbon reads PositionSuivante to enable « Suivant » once the list is dropped.
            _oEvidence.Actif = false;
            // Once the list is dropped, no next element is offered.
            Assert.False(_oEvidence.PositionSuivante);
        }

        [Fact]
        public void The_after_the_current_task_criterion_is_rebuilt_when_the_selection_moves_inside_its_list()
        {
            // This criterion keeps the tasks of the same resource from the current task onward.
            _oEvidence.ContexteChange(eCleCriteresRapides.CrVi_DenutionRessourceMemeApres);
            _oPlanning.Selectionner_Tache(4);
            _oEvidence.SelectionChange(1);
            Assert.Equal(new[] { 4L, 1L, 3L }, Ids());

            _oPlanning.Selectionner_Tache(1);
            _oEvidence.SelectionChange(1);
            // Selecting task 1, which is already in the list, rebuilds it from 1, which drops task
            // 4.
            Assert.Equal(new[] { 1L, 3L }, Ids());
        }

        [Fact]
        public void A_button_criterion_needs_no_selection_while_the_others_need_exactly_one_task()
        {
            // This criterion needs no selected task: it takes the flagged tasks 4 (7h) and 2 (9h),
            // in date order.
            _oEvidence.ContexteChange(eCleCriteresRapides.SupprimeARelancer);
            Assert.Equal(new[] { 4L, 2L }, Ids());

            _oPlanning.Selectionner_Tache(1);
            _oEvidence.SelectionChange(2);
            _oEvidence.ContexteChange(eCleCriteresRapides.Resource);
            // The resource criterion with a selection of two gives an empty list.
            Assert.Empty(_oEvidence.Liste_Courante);
        }

        [Fact]
        public void A_task_zone_source_selects_the_tasks_sharing_its_value_coloured_by_the_reference_data()
        {
            var reference = _oPlanning.dsDonneesReference.DONNEE_REF;
            // Reference data 5 gives the value "A" the colour that TOUR uses.
            reference.Rows.Add((short)5, "A", "Acier", COULEUR_TOUR);
            // The source reads zone 2 of each task and looks its value up in reference data 5.
            _oEvidence.ContexteChange(new sElementSource { eTypeSource = eTypeElementSource.Tache, Num_Zone_ZP = 2, Num_Donnee = 5 });

            _oPlanning.Selectionner_Tache(3);
            _oEvidence.SelectionChange(1);

            // Task 3 holds "A", so all tasks with "A" are kept in date order: 4, 1, 3. Task 2,
            // which holds "B", is left out.
            Assert.Equal(new[] { 4L, 1L, 3L }, Ids());
            Assert.Equal(COULEUR_TOUR, _oEvidence.Couleur_Courante);
        }

        [Fact]
        public void The_route_of_a_task_is_every_task_its_links_reach_either_way()
        {
            _oPlanning.dsLien.LIEN.Rows.Add(1L, 3L, (short)0, 0);
            _oPlanning.dsLien.LIEN.Rows.Add(4L, 3L, (short)0, 0);
            var gamme = new Hashtable();

            // The routing is collected into the hashtable's keys by following links both ways:
            // from 1 to 3, then back from 3 to 4.
            _oPlanning.IndusTache_trouverGamme(_oPlanning.dsTache.TACHE.FindByID_TACHE(1), gamme);
            Assert.Equal(new[] { 1L, 3L, 4L }, gamme.Keys.Cast<long>().OrderBy(i => i));

            gamme.Clear();
            _oPlanning.IndusTache_trouverGamme(_oPlanning.dsTache.TACHE.FindByID_TACHE(2), gamme);
            // Task 2 has no links, so nothing is added, not even task 2 itself.
            Assert.Empty(gamme);
        }
    }
}
