/*
 * Checks the availability calendar of a quantitative secondary resource. It covers the half-day
 * grid form, range editing on its Disponibilite object and the controller that applies an entry to
 * a whole week. A quantity typed or cleared in the grid flows into Disponibilite, whose Quantite
 * answers for any instant. Ranges split whatever they overlap until the resource is saved or
 * cancelled.
 */
using System;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using CalreVo.Controls;
using DirectPlanning;
using DirectPlanning.AppLayer;
using DirectPlanning.WinLayer;
using Tests.Controls;
using Xunit;
using static Tests.WinLayer.WinLayerTestHelper;

namespace Tests.Resources
{
    public class DisponibilitesRessourcesSecondairesTests
    {
        /// <summary>
        /// Base day for every instant queried in this file.
        /// </summary>
        private static readonly DateTime Lundi = new DateTime(2025, 3, 3);

        /// <summary>Une ressource quantitative, 5 disponibles dans la faction de jour (8 h - 17 h).</summary>
        private static claAppGestionRessourceSecondaire Ressource(ClaAppPlanning p_oPlanning)
        {
            var w_Ressource = new claAppGestionRessourceSecondaire(p_oPlanning.Bag, p_oPlanning);
            // The resource is added as quantitative before its day quantity of 5 is set and saved;
            // the tests read that 5 as the default.
            Assert.True(w_Ressource.Ajouter(eTypeRS.Ressource_Quantitative));
            w_Ressource.Libelle = "Caristes";
            w_Ressource.QteDispoJour = 5;
            Assert.True(w_Ressource.Enregistrer());
            return w_Ressource;
        }

        [Fact]
        public void A_quantity_typed_in_the_calendar_limits_the_availability_of_that_half_day_only()
        {
            var w_oPlanning = Planning();
            var w_Ressource = Ressource(w_oPlanning);
            using (var w_frm = new frmDetailDisponibilitesRessourceSecondaire(w_oPlanning.Bag, w_oPlanning))
            {
                w_frm.Formulaire_Configurer(eModeSaisie.Modification, w_Ressource, true, eTypeInterval.PAR_DEMI_JOURNEE, Lundi);
                w_frm.Formulaire_Charger_Donnees();
                VSDataGridView w_Grille = w_frm.gri_Disponibilites;
                // Faction de jour en demi-journées : 8 h - 12 h puis 12 h - 17 h ; le 3 mars est la 3e journée (colonne 4 + 2 × 5).
                Assert.Equal(2, w_Grille.Rows.Count);
                // De and A hold minutes from midnight: 480 and 720 are the 8 h and 12 h bounds of
                // the first half-day.
                Assert.Equal(new object[] { 480, 720 }, new[] { w_Grille.Rows[0].Cells["De"].Value, w_Grille.Rows[0].Cells["A"].Value });
                // Saisie de 2 dans la cellule sélectionnée : la grille lève DataModified en fin d'édition.
                w_Grille.CellSelectionAdd(0, 14);
                // DataModified is a non-public field of the grid, so its delegate is read by
                // reflection and invoked with column 14, row 0 and the text "2".
                var w_Saisie = (Delegate)typeof(VSDataGridView).GetField("DataModified", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(w_Grille);
                w_Saisie.DynamicInvoke(w_Grille, new VSDataGridViewCellModifiedEventArg(14, 0, "2"));

                // Only the morning of Lundi drops to 2. The afternoon and the next morning keep 5,
                // and 20 h lies outside the day shift with no night shift, so it reads 0.
                Assert.Equal(2, w_Ressource.Disponibilite.Quantite(Lundi.AddHours(10)));
                Assert.Equal(5, w_Ressource.Disponibilite.Quantite(Lundi.AddHours(14)));
                Assert.Equal(5, w_Ressource.Disponibilite.Quantite(Lundi.AddDays(1).AddHours(10)));
                Assert.Equal(0, w_Ressource.Disponibilite.Quantite(Lundi.AddHours(20)));
                DataRow w_Ligne = ((DataSet)w_Grille.Datasource).Tables["Calendriers"].Rows[0];
                string w_strJour = Lundi.Ticks.ToString();
                // The calendar row keeps, under columns named from the day's ticks, the typed 2, a
                // modified flag set to true, -1 under -Min and the default 5 under -Def.
                Assert.Equal(new object[] { 2d, true, -1d, 5d }, new[] { w_Ligne[w_strJour], w_Ligne[w_strJour + "-Mod"], w_Ligne[w_strJour + "-Min"], w_Ligne[w_strJour + "-Def"] });

                // La touche Suppr rend la demi-journée à la quantité par défaut.
                w_Grille.ClearSelection();
                w_Grille.CellSelectionAdd(0, 14);
                ControlTestHelper.Raise(w_frm, "OnKeyDown", new KeyEventArgs(Keys.Delete));
                Assert.Equal(5, w_Ressource.Disponibilite.Quantite(Lundi.AddHours(10)));
            }
        }

        [Fact]
        public void Ranges_cut_what_they_overlap_and_cancelling_the_resource_restores_its_saved_ranges()
        {
            var w_oPlanning = Planning();
            var w_Ressource = Ressource(w_oPlanning);
            var w_Disponibilite = w_Ressource.Disponibilite;
            // A saved range from 8 h to 17 h at 3 is the state that Annuler must bring back.
            w_Disponibilite.Modifier(new[] { new PlagesRSDisponibilite { DateDebut = Lundi.AddHours(8), DateFin = Lundi.AddHours(17) } }, 3);
            w_Disponibilite.Enregistrer();
            w_Disponibilite.Modifier(new[] { new PlagesRSDisponibilite { DateDebut = Lundi.AddHours(10), DateFin = Lundi.AddHours(12) } }, 1);
            // The unsaved range from 10 h to 12 h at 1 cuts the saved one in three: 8 h to 10 h at
            // 3, 10 h to 12 h at 1, 12 h to 17 h at 3.
            Assert.Equal(3, w_Disponibilite.Plages.Count);
            Assert.Equal(new[] { 3d, 1d, 3d }, new[] { w_Disponibilite.Quantite(Lundi.AddHours(9)), w_Disponibilite.Quantite(Lundi.AddHours(11)), w_Disponibilite.Quantite(Lundi.AddHours(13)) });
            Assert.True(w_Disponibilite.EstModifie);

            // Annuler on the resource drops the unsaved cut, so 11 h reads 3 again.
            w_Ressource.Annuler();
            Assert.False(w_Ressource.Disponibilite.EstModifie);
            Assert.Equal(3, w_Ressource.Disponibilite.Quantite(Lundi.AddHours(11)));
        }

        [Fact]
        public void A_night_shift_counts_after_midnight_and_a_weekly_entry_covers_the_whole_week()
        {
            var w_oPlanning = Planning();
            var w_Ressource = Ressource(w_oPlanning);
            w_Ressource.FlagFactionNuitActif = true;
            w_Ressource.QteDispoNuit = 2;
            // With the night shift on and 2 available, 3 h on Lundi counts as night and returns 2.
            Assert.Equal(2, w_Ressource.Disponibilite.Quantite(Lundi.AddHours(3)));

            var w_Controleur = new claControleurDisponibilitesRS(w_oPlanning.Bag, w_oPlanning);
            w_Controleur.Initialise(w_Ressource);
            // The weekly entry is applied under French culture, where weeks start on Monday; the
            // assertions expect Lundi to the sixth day after.
            ControlTestHelper.FrenchCulture();
            w_Controleur.Modifie_Disponibilites(new System.Collections.Generic.List<PlagesRSDisponibilite> { new PlagesRSDisponibilite { DateDebut = Lundi.AddDays(2).AddHours(8), DateFin = Lundi.AddDays(2).AddHours(17) } }, 4, eTypeInterval.SEMAINE);
            Assert.Equal(4, w_Ressource.Disponibilite.Quantite(Lundi.AddHours(9)));
            // An entry set on the third day covers Lundi through six days later at 4, while the
            // following week keeps the default 5.
            Assert.Equal(4, w_Ressource.Disponibilite.Quantite(Lundi.AddDays(6).AddHours(9)));
            Assert.Equal(5, w_Ressource.Disponibilite.Quantite(Lundi.AddDays(7).AddHours(9)));
        }
    }
}
