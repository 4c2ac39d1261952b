/*
 * Builds two machines and two routings of one-hour tasks, then runs the global grouping form for
 * machine M1 and checks which tasks it moved. The helpers put each row straight into the
 * planning's datasets, and each link is committed through its own link manager. Ticking "all" and
 * clicking OK makes the form close the gaps in each routing that touches M1. A routing that holds
 * a locked task is left where it is.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DirectPlanning;
using DirectPlanning.AppLayer;
using DirectPlanning.WinLayer;
using Xunit;
using static Tests.WinLayer.WinLayerTestHelper;

namespace Tests.Tasks
{
    /// <summary>Le regroupement global (frmRegroupementTacheRessource) des gammes des tâches d'une machine.</summary>
    public class RegroupementTacheRessourceTests
    {
        private static readonly DateTime Jour = new DateTime(2026, 3, 2);
        private readonly ClaAppPlanning _oPlanning = Planning();

        private void Ressource(string p_strCode)
        {
            var w_Row = _oPlanning.dsRessource.RESSOURCE.NewRow();
            w_Row["COD_RESSOURCE"] = p_strCode;
            _oPlanning.dsRessource.RESSOURCE.Rows.Add(w_Row);
        }

        /// <summary>
        /// Each task lasts one hour, from p_Heure to p_Heure + 1, with a planned duration of 60.
        /// </summary>
        private void Tache(long p_Id, string p_strRessource, int p_Heure)
        {
            var w_Row = _oPlanning.dsTache.TACHE.InitNewRow(p_Id);
            w_Row.COD_RESSOURCE = p_strRessource;
            w_Row.DATE_DEBUT_TACHE = Jour.AddHours(p_Heure);
            w_Row.DATE_FIN_TACHE = Jour.AddHours(p_Heure + 1);
            w_Row.DUREE_TACHE_PLANIFIEE = 60;
            _oPlanning.dsTache.TACHE.AddTACHERow(w_Row);
        }

        /// <summary>
        /// A new link manager is used for each link, and the link is saved as soon as it is added.
        /// </summary>
        private void Lien(long p_Source, long p_Destination)
        {
            var w_oLien = new claAppGestionLien(_oPlanning.Bag, _oPlanning);
            w_oLien.Ajouter(p_Source, p_Destination);
            w_oLien.Enregistrer();
        }

        private DateTime Debut(long p_Id) => _oPlanning.dsTache.TACHE.FindByID_TACHE(p_Id).DATE_DEBUT_TACHE;

        [Fact]
        public void The_routings_of_the_ticked_machine_are_pulled_together_and_a_routing_with_a_locked_task_stays()
        {
            Ressource("M1");
            Ressource("M2");
            Tache(1, "M2", 6);     // gamme 1 -> 2 -> 3, avec des trous
            Tache(2, "M1", 10);
            Tache(3, "M2", 15);
            Lien(1, 2);
            Lien(2, 3);
            Tache(4, "M2", 5);     // gamme 4 -> 5, 4 verrouillée
            Tache(5, "M1", 20);
            Lien(4, 5);
            // The lock flag is set through the row's indexer.
            _oPlanning.dsTache.TACHE.FindByID_TACHE(4)["FLAG_TACHE_VERROUILLEE"] = true;

            using (var w_frm = new frmRegroupementTacheRessource(_oPlanning.Bag, _oPlanning))
            {
                // Configuring with "M1" pre-ticks only that machine in the resource list.
                w_frm.Formulaire_Configurer("M1");
                Assert.Equal(new[] { "M1" }, w_frm.lst_Ressources.CheckedItems.Cast<string>());
                w_frm.rdo_Tout.Checked = true;
                Cliquer(w_frm.btn_OK);

                Assert.Equal(DialogResult.OK, w_frm.DialogResult);
                Assert.True(w_frm.Actualise_Affichage);
                // Only tasks 1 and 3 move. Tasks 2 and 5, on M1, keep their places, and task 4's
                // routing is skipped because task 4 is locked.
                Assert.Equal(new long[] { 1, 3 }, w_frm.ColTacheModifiees.Select(t => t.ID_TACHE).OrderBy(i => i));
            }
            // Task 1 is pulled up against task 2, which starts at 10h, so it runs from 9h to 10h.
            Assert.Equal(Jour.AddHours(9), Debut(1));
            // Task 3 follows task 2 directly: 10h plus one hour gives 11h instead of 15h.
            Assert.Equal(Jour.AddHours(11), Debut(3));
            Assert.Equal(Jour.AddHours(5), Debut(4));
        }
    }
}
