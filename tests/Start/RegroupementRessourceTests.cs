using System.Linq;
using DirectPlanning;
using DirectPlanning.WinLayer;
using Tests.Gantt;
using Xunit;

namespace Tests.Start
{
    /// <summary>Le regroupement global des gammes d'une machine (commande « Regroupement global » du Gantt).</summary>
    public class RegroupementRessourceTests
    {
        [Fact]
        public void Grouping_a_machine_brings_the_next_tasks_of_its_routings_against_them_and_a_locked_one_refuses()
        {
            using (var w_oTest = new GanttTestHelper())
            {
                w_oTest.Planning.dsLien.LIEN.Rows.Add(2L, 3L, (short)0, 0);
                w_oTest.Planning.dsLien.LIEN.AcceptChanges();
                dsTache1.TACHERow w_Tache3 = w_oTest.Planning.dsTache.TACHE.FindByID_TACHE(3);

                using (var w_frm = new frmRegroupementTacheRessource(w_oTest.Planning.Bag, w_oTest.Planning))
                {
                    w_Tache3.FLAG_TACHE_VERROUILLEE = true;
                    w_frm.Formulaire_Configurer("M1");
                    Assert.Equal(1, w_frm.Regrouper(frmRegroupementTacheRessource.REGROUPER_AVAL));
                    Assert.False(w_frm.Actualise_Affichage);
                    Assert.Equal(GanttTestHelper.LUNDI.AddHours(10), w_Tache3.DATE_DEBUT_TACHE);

                    w_Tache3.FLAG_TACHE_VERROUILLEE = false;
                    w_frm.Formulaire_Configurer("M1");
                    Assert.Equal(0, w_frm.Regrouper(frmRegroupementTacheRessource.REGROUPER_AVAL));
                    Assert.True(w_frm.Actualise_Affichage);
                    Assert.Equal(GanttTestHelper.LUNDI.AddHours(14), w_Tache3.DATE_DEBUT_TACHE);
                    Assert.Equal(new long[] { 3 }, w_frm.ColTacheModifiees.Select(r => r.ID_TACHE));
                }
            }
        }
    }
}
