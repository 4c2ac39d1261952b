/*
 * Drives the secondary resources ribbon tab through real windows on a fresh planning that holds
 * one two-hour task on M1. `Nouvelle_Ressource` opens the list, then the detail sheet, fills it in
 * and confirms. The tests then create needs, run the needs calculation, and edit availabilities in
 * the calendar grid. `FenetrePrincipaleTests.Fenetres` pairs an action that opens a window with a
 * handler that acts on that window. This is why each step nests one window handler inside another.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DirectPlanning;
using DirectPlanning.WinLayer;
using Tests.Start;
using Xunit;

namespace Tests.Resources
{
    /// <summary>
    /// L'onglet « Ressources secondaires » sur un nouveau planning (une machine M1, une tâche le lundi de 9 h à 11 h),
    /// l'option de la licence mise dans ce processus de test.
    /// </summary>
    public class RessourcesSecondairesEcransTests
    {
        /// <summary>
        /// The day the task sits on. Availabilities and calculation periods are keyed on it.
        /// </summary>
        private static readonly DateTime LUNDI = new DateTime(2024, 3, 4);

        private sealed class Planning : Tests.Calendars.RubanTestHelper
        {
            public Planning() : base(p =>
            {
                // The licence option is set through reflection on the bag's licence before the
                // planning is used. The first test then expects the secondary resources tab to be
                // visible.
                typeof(claLicence).GetProperty(nameof(claLicence.OptionRessourceSecondaire)).SetValue(p.Bag.Licence, true);
                var w_Tache = p.dsTache.TACHE.InitNewRow(1);
                w_Tache.LIB_TACHE = "Tâche 1";
                w_Tache.COD_RESSOURCE = "M1";
                w_Tache.DATE_DEBUT_TACHE = LUNDI.AddHours(9);
                w_Tache.DATE_FIN_TACHE = LUNDI.AddHours(11);
                // The 120 minutes match the 9 h to 11 h span, so the task needs its resource for
                // exactly two hourly periods.
                w_Tache.DUREE_TACHE_PLANIFIEE = 120;
                p.dsTache.TACHE.AddTACHERow(w_Tache);
            })
            {
            }

            /// <summary>« Ressources quantitatives » › Nouveau : la fiche reçoit le libellé, la quantité de jour et la saisie par heure, puis OK.</summary>
            public void Nouvelle_Ressource(string p_strLibelle, int p_intQuantite)
            {
                // The outer handler receives the list opened by the quantitative resources button.
                // The inner handler receives the detail sheet opened by the list's New button. The
                // list is closed only after the sheet has been confirmed.
                FenetrePrincipaleTests.Fenetres(f =>
                {
                    var w_Liste = Assert.IsType<frmListeRessourcesSecondaires>(f);
                    FenetrePrincipaleTests.Fenetres(g =>
                    {
                        var w_Fiche = Assert.IsType<frmDetailRessourcesSecondaires>(g);
                        w_Fiche.txt_Lib.BoxText = p_strLibelle;
                        w_Fiche.txt_journee.Value = p_intQuantite;
                        w_Fiche.cbo_interval.SelectedIndex = 0;
                        w_Fiche.btn_OK.PerformClick();
                    }, () => w_Liste.ts_btn_Liste_Nouveau.PerformClick());
                    w_Liste.btn_Fermer.PerformClick();
                }, () => Fenetre.rbt_res_sec_qte.PerformClick());
            }
        }

        [Fact]
        public void Two_secondary_resources_are_made_on_a_new_planning_in_its_first_family()
        {
            using (var w_oTest = new Planning())
            {
                Assert.True(w_oTest.Fenetre.rtb_res_secondaire.Visible);
                w_oTest.Nouvelle_Ressource("Opérateurs", 1);
                w_oTest.Nouvelle_Ressource("Régleurs", 3);

                // Resources are sorted on `Ordre`, so the checks follow creation order rather than
                // dictionary order.
                var w_Ressources = w_oTest.Fenetre.Planning.Collection_Ressources_Secondaires.Values.Cast<claAppGestionRessourceSecondaire>().OrderBy(r => r.Ordre).ToList();
                Assert.Equal(new[] { "Opérateurs", "Régleurs" }, w_Ressources.Select(r => r.Libelle));
                Assert.Equal(new[] { 1d, 3d }, w_Ressources.Select(r => r.QteDispoJour));
                Assert.All(w_Ressources, r => Assert.Equal("Défaut", r.Famille.Libelle));
                // Chacune sa couleur, aucune blanche (la couleur par défaut, lue comme « aucune couleur »).
                Assert.Equal(2, w_Ressources.Select(r => r.Couleur.ToArgb()).Distinct().Except(new[] { System.Drawing.Color.White.ToArgb() }).Count());
            }
        }

        [Fact]
        public void The_needs_calculation_opened_from_the_ribbon_gives_a_shortfall_of_one_on_each_hour_a_task_needs_two_where_one_is_there()
        {
            using (var w_oTest = new Planning())
            {
                frmMain w_frm = w_oTest.Fenetre;
                w_oTest.Nouvelle_Ressource("Opérateurs", 1);
                w_oTest.Nouvelle_Ressource("Régleurs", 3);
                FenetrePrincipaleTests.Fenetres(f =>
                {
                    var w_Liste = Assert.IsType<frmListeBesoins>(f);
                    FenetrePrincipaleTests.Fenetres(g =>
                    {
                        var w_Fiche = Assert.IsType<frmDetailBesoins>(g);
                        w_Fiche.txtLib.BoxText = "Conduite";
                        // The need is linked to Opérateurs, which has a quantity of 1 per day.
                        // That single unit is what the task will find available.
                        Tests.Charts.EcransBesoinsTests.Deposer(w_Fiche.CtlListeSelection, "Opérateurs");
                        w_Fiche.btn_OK.PerformClick();
                    }, () => w_Liste.ts_btn_Liste_Nouveau.PerformClick());
                    w_Liste.btn_Fermer.PerformClick();
                }, () => w_frm.rbt_res_sec_besoins.PerformClick());
                claAppGestionBesoin w_Besoin = claAppGestionBesoin.getListeBesoins(w_frm.Planning.Bag, w_frm.Planning).Single();
                // Task 1 is given a requirement of 2 on this need.
                Tests.Charts.ChartsTestHelper.BesoinTache(w_frm.Planning, 1, w_Besoin.Identifiant, 2);

                FenetrePrincipaleTests.Fenetres(f =>
                {
                    var w_Ecran = Assert.IsType<frmStatistique>(f);
                    // The period starts and ends on the task's day, which is why the calculation
                    // yields one total per hour of that day.
                    w_Ecran.dat_Rest_Avant.BoxDate = w_Ecran.dat_Rest_Apres.BoxDate = LUNDI;
                    Assert.Equal(new[] { "Par heure", "Par demi-journée" }, w_Ecran.cbo_IntervalTemps.Items.Cast<string>());
                    w_Ecran.cbo_IntervalTemps.SelectedIndex = 0;
                    // Le calcul mène à la fenêtre WPF des résultats, que Mono ne peut pas ouvrir.
                    Assert.Throws<System.IO.FileNotFoundException>(() => w_Ecran.btn_Calculer.PerformClick());
                    w_Ecran.btn_Annuler.PerformClick();
                }, () => w_frm.rbt_res_sec_calcul.PerformClick());

                // Le calcul que l'écran a lancé, sur sa période, son intervalle et ses besoins.
                var w_oStatistique = (DpWpf.Classes.StatistiquesRS.claAppGestionStatistiqueWPF)w_frm.ListeFenetresStatistiques.Last();
                Assert.True(w_oStatistique.f_WPF());
                // The calculator sits in a private field of `claAppGestionStatistique` and is read
                // through reflection.
                var w_oCalcul = (claAppCalculBesoinsDisponibilites)typeof(claAppGestionStatistique).GetField("_oClaCalcul", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(w_oStatistique);
                var w_Totaux = w_oCalcul.CollectionCalculs[w_Besoin.Identifiant].Totaux;
                // 24 totals means one per hour of the single calculated day.
                Assert.Equal(24, w_Totaux.Count);
                foreach (int w_intHeure in new[] { 9, 10 })
                {
                    // Periods are keyed by day and by the minute the period starts. 9 h gives 540
                    // and 10 h gives 600.
                    claDataTotalBesoinPeriode w_Total = w_Totaux[Tuple.Create(LUNDI, 60 * w_intHeure)];
                    // 2 are needed and 1 is assigned, so the balance is 1 − 2 = −1.
                    Assert.Equal((2d, 1d, -1d), (w_Total.Total, w_Total.Affectes, w_Total.Solde));
                }
                // The task ends at 11 h, so the 11 h period needs nothing.
                Assert.Equal(0d, w_Totaux[Tuple.Create(LUNDI, 60 * 11)].Total);
            }
        }
        [Fact]
        public void An_availability_typed_then_entered_on_a_day_tabbed_on_two_and_clicked_away_from_on_a_fourth_is_kept_after_saving_and_reopening()
        {
            using (var w_oTest = new Planning())
            {
                frmMain w_frm = w_oTest.Fenetre;
                w_oTest.Nouvelle_Ressource("Opérateurs", 1);
                // Le calendrier s'ouvre sur le mois du jour, par heure de la faction de jour.
                FenetrePrincipaleTests.Fenetres(f =>
                {
                    var w_Liste = Assert.IsType<frmListeCalendriersRessourcesSec>(f);
                    FenetrePrincipaleTests.Fenetres(g =>
                    {
                        var w_Fiche = Assert.IsType<frmDetailDisponibilitesRessourceSecondaire>(g);
                        CalreVo.Controls.VSDataGridView w_Grille = w_Fiche.gri_Disponibilites;
                        // Letting the message queue run gives the grid its layout and visibility
                        // before it is drawn and measured.
                        Application.DoEvents();
                        Assert.True(w_Grille.Visible);
                        // Les heures De et A de la première ligne, le jour (dd/MM) de la première colonne s'écrivent.
                        using (var w_Image = new System.Drawing.Bitmap(w_Grille.Width, w_Grille.Height))
                        {
                            w_Grille.DrawToBitmap(w_Image, new System.Drawing.Rectangle(System.Drawing.Point.Empty, w_Image.Size));
                            // A rectangle counts as written if any pixel in it has a brightness
                            // below 0.3, that is, if something dark was drawn there.
                            Func<System.Drawing.Rectangle, bool> w_Ecrit = r => Enumerable.Range(r.Left, r.Width).Any(x => Enumerable.Range(r.Top, r.Height).Any(y => w_Image.GetPixel(x, y).GetBrightness() < 0.3));
                            System.Drawing.Rectangle w_Entete = w_Grille.GetCellDisplayRectangle(-1, 0, false), w_Jour = w_Grille.GetCellDisplayRectangle(4, -1, false);
                            // In the first row's header, the From and To hours are looked for 70
                            // and 150 pixels from its left edge, each in an 80-pixel-wide strip.
                            Assert.All(new[] { 70, 150 }, x => Assert.True(w_Ecrit(new System.Drawing.Rectangle(w_Entete.X + x, w_Entete.Y, 80, w_Entete.Height))));
                            // The top 30 pixels of the day header are skipped, so the check looks
                            // at the dd/MM line below them.
                            Assert.True(w_Ecrit(new System.Drawing.Rectangle(w_Jour.X, w_Jour.Y + 30, w_Jour.Width, w_Jour.Height - 30)));
                            // Le libellé de la faction (seconde ligne, sans flèche) s'écrit dans sa colonne de 70 : rien à sa gauche ni au-delà.
                            System.Drawing.Rectangle w_Faction = w_Grille.GetCellDisplayRectangle(-1, 1, false);
                            // In the second row's header, the first 15 pixels and the 3 pixels
                            // from 85 onward must stay blank, while the 70 pixels from 15 onward
                            // must hold text.
                            Assert.Equal(new[] { false, true, false }, new[] { (0, 15), (15, 70), (85, 3) }.Select(r => w_Ecrit(new System.Drawing.Rectangle(w_Faction.X + r.Item1, w_Faction.Y, r.Item2, w_Faction.Height))));
                        }
                        // Au clavier et à la souris : 3 puis Entrée sur 9 h - 10 h du premier jour (colonne 4), 3 puis Tab, qui
                        // passe au jour suivant, sur les deux suivants (la touche passée par la boucle de messages, puis comme
                        // Application.DoEvents la passe), 2 sur le quatrième (colonne 19) puis un clic sur sa ligne de 10 h.
                        int w_intLigne = Enumerable.Range(0, w_Grille.Rows.Count).Single(i => Convert.ToInt32(w_Grille.Rows[i].Cells["De"].Value) == 9 * 60);
                        System.Drawing.Point Centre(int p_intLigne, int p_intColonne)
                        {
                            System.Drawing.Rectangle w_Cellule = w_Grille.GetCellDisplayRectangle(p_intColonne, p_intLigne, false);
                            return new System.Drawing.Point(w_Cellule.X + w_Cellule.Width / 2, w_Cellule.Y + w_Cellule.Height / 2);
                        }
                        // Each day takes five columns, so the first four days are columns 4, 9, 14
                        // and 19. Return confirms day one and Tab confirms days two and three. Day
                        // four has no end key, and the click below commits its value instead.
                        foreach (var (w_intColonne, w_chrTouche, w_Fin, w_blnPretraitee) in new[] { (4, '3', Keys.Return, true), (9, '3', Keys.Tab, true), (14, '3', Keys.Tab, false), (19, '2', Keys.None, true) })
                        {
                            Tests.Controls.ControlTestHelper.Clic(w_Grille, Centre(w_intLigne, w_intColonne));
                            Tests.Controls.ControlTestHelper.Touche(w_Grille, Keys.D0 + (w_chrTouche - '0'), w_chrTouche);
                            if (w_Fin != Keys.None)
                                Tests.Controls.ControlTestHelper.Touche(w_Grille, w_Fin, w_Fin == Keys.Tab ? '\t' : '\r', w_blnPretraitee);
                            if (w_Fin == Keys.Tab)
                                Assert.Equal((w_intLigne, w_intColonne + 5), (w_Grille.CurrentCell.RowIndex, w_Grille.CurrentCell.ColumnIndex));
                        }
                        // Clicking the 10 h row of day four leaves the edited cell, which commits
                        // the 2 that was typed there.
                        Tests.Controls.ControlTestHelper.Clic(w_Grille, Centre(w_intLigne + 1, 19));
                        w_Fiche.btn_OK.PerformClick();
                    }, () => w_Liste.ts_btn_Liste_Modifier.PerformClick());
                    // Rouvert, le calendrier montre ce qui a été saisi.
                    FenetrePrincipaleTests.Fenetres(g =>
                    {
                        var w_Grille = ((frmDetailDisponibilitesRessourceSecondaire)g).gri_Disponibilites;
                        int w_intLigne = Enumerable.Range(0, w_Grille.Rows.Count).Single(i => Convert.ToInt32(w_Grille.Rows[i].Cells["De"].Value) == 9 * 60);
                        // Days one to three show 3 and day four shows 2. Day five, which was not
                        // edited, still shows 1, the day quantity of the resource.
                        Assert.Equal(new[] { 3d, 3d, 3d, 2d, 1d }, new[] { 4, 9, 14, 19, 24 }.Select(c => Convert.ToDouble(w_Grille.Rows[w_intLigne].Cells[c].Value)));
                        // The 10 h row of day four was only clicked, not edited, so it keeps 1.
                        Assert.Equal(1d, Convert.ToDouble(w_Grille.Rows[w_intLigne + 1].Cells[19].Value));
                        ((frmDetailDisponibilitesRessourceSecondaire)g).btn_Annuler.PerformClick();
                    }, () => w_Liste.ts_btn_Liste_Modifier.PerformClick());
                    w_Liste.btn_Fermer.PerformClick();
                }, () => w_frm.rbt_res_sec_calendriers.PerformClick());

                // Only the four edited cells produced availability rows.
                Assert.Equal(4, w_frm.Planning.dsRessourceSecondaire.Disponibilite_RS.Rows.Count);
            }
        }
    }
}
