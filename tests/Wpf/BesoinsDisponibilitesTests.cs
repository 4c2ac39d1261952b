/*
 * Tests the allocation of resource availability to needs in one time slot. Needs are served in
 * their Ordre, each through its resources, and both the per-need totals and the per-resource
 * balances are checked. In the first test A needs 3+2=5 on M1, and R1 has 6 available. A takes 5
 * and leaves 1 for B, which needs 4 and gets that 1 plus 1 from R2, so 2 are assigned and the
 * balance is -2.
 */
using System;
using System.Linq;
using DirectPlanning;
using Xunit;

namespace Tests.Wpf
{
    public class BesoinsDisponibilitesTests
    {
        private static readonly Tuple<DateTime, int> Creneau = Tuple.Create(new DateTime(2024, 3, 4), 480);

        [Fact]
        public void Needs_are_served_in_their_order_by_their_resources_in_theirs()
        {
            var calcul = new claAppCalculBesoinsDisponibilites();
            // B is added first but comes second: A takes the shared resource R1 before it.
            calcul.AjouterBesoin(new claBesoins { IdBesoin = 2, Libelle = "B", Ordre = 2 });
            calcul.AjouterBesoin(new claBesoins { IdBesoin = 1, Libelle = "A", Ordre = 1 });
            // The arguments are the need id, the resource id and the resource name, then two
            // further values.
            calcul.AjouterRessourceBesoin(2, 20, "R2", 2, 2);
            calcul.AjouterRessourceBesoin(2, 10, "R1", 1, 1);
            calcul.AjouterRessourceBesoin(1, 10, "R1", 1, 1);
            // Two machine lines for the same need and slot add up to a total of 5.
            calcul.AjouterBesoinMachine(1, "M1", "Presse", Creneau, 3);
            calcul.AjouterBesoinMachine(1, "M1", "Presse", Creneau, 2);
            calcul.AjouterBesoinMachine(2, "M2", "Four", Creneau, 4);
            calcul.AjouterDisponibilite(10, Creneau, 6);
            calcul.AjouterDisponibilite(20, Creneau, 1);

            calcul.Calculer(new[] { Creneau });

            // CollectionCalculs is keyed by need id, and Totaux is keyed by slot.
            var a = calcul.CollectionCalculs[1].Totaux[Creneau];
            var b = calcul.CollectionCalculs[2].Totaux[Creneau];
            Assert.Equal((5d, 5d, 0d), (a.Total, a.Affectes, a.Solde));
            Assert.Equal((4d, 2d, -2d), (b.Total, b.Affectes, b.Solde));
            var r1PourB = calcul.CollectionCalculs[2].Ressources[10].Disponibilites[Creneau];
            Assert.Equal((1d, 1d, 0d), (r1PourB.Disponible, r1PourB.Affectes, r1PourB.Solde));
            var r1 = calcul.Collection_Ressources_Besoins[10].Datas[Creneau];
            // R1's balance is 6 - 5 (to A) - 1 (to B) = 0. Besoins_Affectes is keyed by need id.
            Assert.Equal((6d, 0d, 5d), (r1.Disponible, r1.Solde, r1.Besoins_Affectes[1].Affectes));
            // Solde_Ressources is a DataTable with one row per need, filtered here on Id_Besoin.
            Assert.Equal(-2d, (double)calcul.Solde_Ressources.Select("Id_Besoin = 2").Single()["Solde"]);
        }

        [Fact]
        public void A_resource_that_gives_nothing_is_not_counted_as_assigned()
        {
            var calcul = new claAppCalculBesoinsDisponibilites();
            calcul.AjouterBesoin(new claBesoins { IdBesoin = 1, Libelle = "A", Ordre = 1 });
            // No availability is added for R1, so it has nothing to give.
            calcul.AjouterRessourceBesoin(1, 10, "R1", 1, 1);
            calcul.AjouterBesoinMachine(1, "M1", "Presse", Creneau, 3);

            calcul.Calculer(new[] { Creneau });
            // Running twice checks that a rerun neither stacks totals nor adds a second balance
            // row.
            calcul.Calculer(new[] { Creneau });

            Assert.False(calcul.Collection_Ressources_Besoins[10].EstBesoinAffecte());
            // With nothing assigned, the balance is the full need: 0 - 3 = -3.
            Assert.Equal(-3d, calcul.CollectionCalculs[1].Totaux[Creneau].Solde);
            Assert.Single(calcul.Solde_Ressources.Rows.Cast<System.Data.DataRow>());
        }
    }
}
