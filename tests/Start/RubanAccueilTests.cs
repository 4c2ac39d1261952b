/*
 * Clicks each clickable command of the ribbon's home tab on an open planning and checks either the
 * screen it shows or its effect on the Gantt view: highlighting, task selection, time scale, zoom
 * and the visible date range. Ouvrir does the clicking for both tests. It cancels the modal
 * dialogs a click raises and also collects and closes any other form that became visible, so no
 * window is left over for the next click. The Gantt child is read from frmMain's private _frmGantt
 * field by reflection. The second test closes the MDI children first and checks that the
 * navigation commands then show nothing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DirectPlanning;
using DirectPlanning.WinLayer;
using Xunit;

namespace Tests.Start
{
    /// <summary>L'onglet « Accueil » du ruban, sur un planning d'une machine et de deux tâches ouvert dans la fenêtre principale.</summary>
    [Collection("WinForms")]
    public class RubanAccueilTests
    {
        /// <summary>Clique p_Item ; rend les fenêtres qu'il a montrées (les modales annulées, les autres fermées).</summary>
        private static List<string> Ouvrir(frmMain p_frm, RibbonItem p_Item)
        {
            // Fails with the item's text as the message when the command is disabled, before any
            // click is attempted.
            Assert.True(p_Item.Enabled, p_Item.Text);
            // Snapshot of the forms visible before the click; any form visible afterwards and
            // missing from this list counts as a window the command opened without being modal.
            var w_Visibles = Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList();
            // Modal dialogs raised during the click are answered Cancel, and only their type names
            // are kept.
            var w_lst = FenetrePrincipaleTests.Fenetres(f => f.DialogResult = DialogResult.Cancel, () => p_Item.PerformClick()).Select(t => t.Name).ToList();
            // Lets queued window messages run, so that a form shown after PerformClick returns is
            // already visible when the scan below runs.
            Application.DoEvents();
            // ToList copies the matches first, because Close changes Application.OpenForms and
            // enumerating it directly while closing would fail.
            foreach (Form w_Nouvelle in Application.OpenForms.Cast<Form>().Where(f => f.Visible && !w_Visibles.Contains(f)).ToList())
            {
                w_lst.Add(w_Nouvelle.GetType().Name);
                w_Nouvelle.Close();
            }
            // Modal dialog names come first, followed by the names of the other new forms.
            return w_lst;
        }

        [Fact]
        public void Each_command_of_the_home_tab_opens_its_screen_or_moves_the_gantt()
        {
            using (var w_oTest = new Tests.Config.RubanTestHelper())
            {
                frmMain w_frm = w_oTest.Fenetre;
                var w_Gantt = (global::VelneTro.frmGanttXGantt)typeof(frmMain).GetField("_frmGantt", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(w_frm);
                // Only commands that have a click handler are kept. They are keyed by Name, or by
                // Text when the Name is empty, which is why "Recherche" and the export captions
                // are looked up by their text. A duplicate key makes ToDictionary throw here.
                var w_Commandes = RubanAidePlanificationTests.Commandes(w_frm, "Accueil").Where(i => i.AUnClic).ToDictionary(i => i.Name.Length > 0 ? i.Name : i.Text);
                List<string> Cliquer(string p_strCommande) => Ouvrir(w_frm, w_Commandes[p_strCommande]);
                long[] Selection() => w_Gantt.GetListeTacheSelectionnee().ToArray();
                (DateTime Debut, DateTime Fin) Vue()
                {
                    DateTime w_dteDebut = default, w_dteFin = default;
                    w_Gantt.Gantt.GetCurrentViewDates(ref w_dteDebut, ref w_dteFin);
                    return (w_dteDebut, w_dteFin);
                }
                // Bounds are inclusive. Vue is called twice, so the view dates are read again for
                // each bound.
                bool Vue_Contient(DateTime p_dte) => Vue().Debut <= p_dte && p_dte <= Vue().Fin;

                // Recherche et listes.
                Assert.Equal(new[] { "frmDetailListeParametrable" }, Cliquer("rbtAccueil_Recherche_Liste"));
                Assert.Equal(new[] { "frmDetailListeParametrable" }, Cliquer("Recherche"));
                // The export shows no window, so its result is checked in the status bar message
                // instead.
                Assert.Empty(Cliquer("Export ponctuel des listes paramétrables"));
                Assert.Equal("Export automatique réalisé avec succès", w_frm.tss_Message.Text);
                Assert.Equal(new[] { "frmListeListesParametrables" }, Cliquer("Configurer les listes paramétrables"));
                // La gamme courante tient une vue WPF (ElementHost) : elle ne s'ouvre pas sous Mono.
                Assert.ThrowsAny<TypeLoadException>(() => Cliquer("rbtAccueil_Gamme_Courante"));
                Assert.Equal(new[] { "frm_Localiseur" }, Cliquer("rbtAccueil_Localiseur"));
                w_Gantt.Action_SelectionnerNoeud(1, false);
                Assert.Equal(new[] { "frmOrdonnancerRessource" }, Cliquer("rbt_AccueilAction_PlanifierListe"));

                // Filtrer et mettre en évidence, puis parcourir les tâches de la même machine que la tâche 1.
                Cliquer("rbtAccueil_Sous_Diagramme");
                Assert.True(w_frm.Evidence.Filter);
                Cliquer("rbtAccueil_Sous_Diagramme");
                Assert.False(w_frm.Evidence.Filter);
                Cliquer("rbtAccueil_Mise_Evidence");
                Assert.True(w_frm.Evidence.Actif);
                Cliquer("rbtAccueil_Mise_Evidence");
                Assert.False(w_frm.Evidence.Actif);
                // Le critère se choisit dans la liste « Identification de tâches selon un critère ».
                w_Gantt.Action_SelectionnerNoeud(1, false);
                var w_Criteres = w_frm.rbcAccueil_Contexte.DropDownItems.Cast<RibbonItem>().ToList();
                Assert.Equal(new[] { "Même ressource", "Même ressource après la tâche courante", "Les tâches de la recherche courante : Défaut" }, w_Criteres.Select(i => i.Text));
                // The second criterion in the list sets ContexteCourant to
                // CrVi_DenutionRessourceMemeApres.
                w_frm.rbcAccueil_Contexte.SelectionnerParUtilisateur(w_Criteres[1]);
                Assert.Equal((int)eCleCriteresRapides.CrVi_DenutionRessourceMemeApres, w_frm.Evidence.ContexteCourant);
                // Going back to the first criterion, "Même ressource", lets the walk below move
                // between both tasks of the machine. Last gives 2, previous gives 1, next gives 2
                // and first gives 1.
                w_frm.rbcAccueil_Contexte.SelectionnerParUtilisateur(w_Criteres[0]);
                Cliquer("rbtAccueil_Selectionner_Dernier");
                Assert.Equal(new long[] { 2 }, Selection());
                Cliquer("rbtAccueil_Selectionner_Precedent");
                Assert.Equal(new long[] { 1 }, Selection());
                Cliquer("rbtAccueil_Selectionner_Suivant");
                Assert.Equal(new long[] { 2 }, Selection());
                Cliquer("rbtAccueil_Selection_Premier");
                Assert.Equal(new long[] { 1 }, Selection());

                // Echelles de temps et zoom.
                string[] w_Echelles = { "Minutes", "Hours", "Days", "Weeks", "Months" };
                // Command numbers 1 to 5 map in order to the scale names: for example,
                // rbtAccueil_Echelle_3 gives w_Echelles[2], "Days".
                for (int w_i = 1; w_i <= 5; w_i++)
                {
                    Cliquer("rbtAccueil_Echelle_" + w_i);
                    Assert.Equal(w_Echelles[w_i - 1], w_Gantt.Gantt.TimeScaleCollection.Active.Name);
                }
                ((RibbonUpDown)RubanAidePlanificationTests.Commandes(w_frm, "Accueil").Single(i => i.Name == "rbtAccueil_Zoom")).ValiderSaisie("80");
                Assert.Equal(80, w_Gantt.ZoomFactor);

                // Navigation : la date du jour, la tâche sélectionnée, le début et la fin de la planification.
                DateTime w_dteJour = w_frm.Planning.SysRegistre.GetDateNow(false);
                DateTime w_dteTache = w_frm.Planning.dsTache.TACHE.FindByID_TACHE(1).DATE_DEBUT_TACHE;
                // Each pass first moves the view to task 1, so jumping to today is a real move
                // that the assertion can detect.
                foreach (string w_strAujourdhui in new[] { "rbtAccueil_Aller_A", "rbtAller_Aujourdhui" })
                {
                    Cliquer("rbtAller_Tache_Selectionnee");
                    Assert.True(Vue_Contient(w_dteTache));
                    Cliquer(w_strAujourdhui);
                    Assert.True(Vue_Contient(w_dteJour), w_strAujourdhui);
                }
                foreach (string w_strAutre in new[] { "rbtAller_Debut_Planification", "rbtAller_Fin_Planification", "rbtAller_Derniere_Tache" })
                {
                    // The view is reset to today before each command, so a view that no longer
                    // contains today shows that the command moved it.
                    Cliquer("rbtAller_Aujourdhui");
                    Cliquer(w_strAutre);
                    Assert.False(Vue_Contient(w_dteJour), w_strAutre);
                }
                // The date picker is cancelled by Ouvrir, so the view stays where it was.
                Assert.Equal(new[] { "frmPickerDate" }, Cliquer("rbtAller_Date"));
                // Début et reculer montrent l'écran d'avant (sa fin est l'ancien début), fin et avancer celui d'après ; la première tâche se montre.
                foreach (string w_strBouton in new[] { "rbtAccueil_Aller_Debut", "rbtAller_Reculer", "rbtAccueil_Aller_Fin", "rbtAller_Avancer" })
                {
                    var w_Avant = Vue();
                    Cliquer(w_strBouton);
                    // For Debut and Reculer, the new end is compared with the old start; for Fin
                    // and Avancer, the new start is compared with the old end. For example, going
                    // back from a view of 8 to 15 March must give a view that ends at about 8
                    // March.
                    TimeSpan w_Ecart = w_strBouton.EndsWith("Debut") || w_strBouton.EndsWith("Reculer") ? Vue().Fin - w_Avant.Debut : Vue().Debut - w_Avant.Fin;
                    // A gap of up to five minutes, in either direction, is tolerated.
                    Assert.True(Math.Abs(w_Ecart.TotalMinutes) < 5, w_strBouton + " " + w_Ecart);
                }
                Cliquer("rbtAller_Aujourdhui");
                Assert.False(Vue_Contient(w_dteTache));
                Cliquer("rbtAller_Premiere_Tache");
                Assert.True(Vue_Contient(w_dteTache));

                // Naviguer : le curseur va au centre de l'écran de la fenêtre, où le Gantt reçoit un clic du milieu.
                foreach (string w_strNaviguer in new[] { "rbtAccueil_Navigation", "rbtAller_navigation" })
                {
                    // The cursor is put at the origin so that any move made by the navigation
                    // command can be detected.
                    Cursor.Position = Point.Empty;
                    Cliquer(w_strNaviguer);
                    Assert.NotEqual(Point.Empty, Cursor.Position);
                }
                // The global view opens exactly one window, whatever its type.
                Assert.Single(Cliquer("rbtAller_vue_globale"));
            }
        }

        [Fact]
        public void Navigate_clicked_while_no_gantt_window_is_open_does_nothing()
        {
            using (var w_oTest = new Tests.Config.RubanTestHelper())
            {
                frmMain w_frm = w_oTest.Fenetre;
                // Closes the MDI children, including the Gantt window, that the navigation
                // commands depend on.
                w_frm.MDI_Fermer();
                foreach (RibbonItem w_Item in new RibbonItem[] { w_frm.rbtAccueil_Navigation, w_frm.rbtAller_navigation })
                    Assert.Empty(Ouvrir(w_frm, w_Item));
            }
        }
    }
}
