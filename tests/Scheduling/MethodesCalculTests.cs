/*
 * Exercises programmable calculation methods from end to end. Each test builds an in-memory
 * planning of three tasks and registers methods through claAppGestionMethodeCalcul or its screens.
 * It then lets the planning build its claDPCompilateur through Charger_Compilateur and runs
 * methods with ExecuteMethode, checking the results and the error state. Every test saves its
 * methods before calling Charger_Compilateur, whose handler passes the planning's method
 * collection to the new compiler. Compile errors appear in Compilateur.Errors, while run errors
 * set the method's EnErreur flag and show in its error screen. The last tests cover the list
 * screens opened from the ribbon and how deleting a method detaches it from a machine link.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DirectPlanning;
using DirectPlanning.AppLayer;
using DirectPlanning.WinLayer;
using Xunit;
using static Tests.WinLayer.WinLayerTestHelper;

namespace Tests.Scheduling
{
    /// <summary>
    /// Les formules programmables du planning, compilées par claDPCompilateur (le compilateur que le
    /// programme donne au planning quand il le demande) et exécutées sur les tâches.
    /// </summary>
    public class MethodesCalculTests
    {
        /// <summary>
        /// Builds three tasks on R1, each one hour long, starting one, two and three hours after a
        /// fixed morning time, with QTE_PREVUE 10, 20 and 30. The tests' expected results are
        /// derived from those quantities.
        /// </summary>
        private static ClaAppPlanning Planning()
        {
            var w_oPlanning = new ClaAppPlanning(new claBag(), false);
            for (int i = 1; i <= 3; i++)
            {
                var w_Row = (dsTache1.TACHERow)w_oPlanning.dsTache.TACHE.NewRow();
                w_Row.ID_TACHE = i;
                w_Row.LIB_TACHE = "T" + i;
                w_Row.COD_RESSOURCE = "R1";
                w_Row.DATE_DEBUT_TACHE = new DateTime(2026, 3, 2, 8, 0, 0).AddHours(i);
                w_Row.DATE_FIN_TACHE = w_Row.DATE_DEBUT_TACHE.AddHours(1);
                w_Row["QTE_PREVUE"] = 10.0 * i;
                w_oPlanning.dsTache.TACHE.Rows.Add(w_Row);
            }
            // The planning raises GetCompilateur when it asks for a compiler, and this handler
            // answers by creating one over the planning's current method collection and bag.
            w_oPlanning.GetCompilateur += (p_oPlanning, e) => p_oPlanning.Compilateur = new claDPCompilateur(p_oPlanning.MethodesCalculPlanning, p_oPlanning.Bag);
            return w_oPlanning;
        }

        /// <summary>
        /// Registers and saves a decimal method in the task context with the given label and code.
        /// Code and Code_Precompiler get the same text. Valider must pass before Enregistrer, and
        /// its Dernier_Message is shown if it fails.
        /// </summary>
        private static claAppGestionMethodeCalcul Methode(ClaAppPlanning p_oPlanning, string p_strLibelle, string p_strCode)
        {
            var w_oMethode = new claAppGestionMethodeCalcul(p_oPlanning.Bag, p_oPlanning);
            w_oMethode.Ajouter(eTypeMethodeCalcul.DonneeProgrammable);
            w_oMethode.Libelle = p_strLibelle;
            w_oMethode.Contexte = eContexteExecution.Tache;
            w_oMethode.Type_Retour = DPTypeCode.dBDecimal;
            w_oMethode.Code = p_strCode;
            w_oMethode.Code_Precompiler = p_strCode;
            // Valider takes this field number by reference; the test does not read it afterwards.
            int w_NumChamp = 0;
            Assert.True(w_oMethode.Valider(ref w_NumChamp), w_oMethode.Dernier_Message);
            Assert.True(w_oMethode.Enregistrer());
            return w_oMethode;
        }

        [Fact]
        public void A_VB_method_compiles_when_the_planning_asks_and_runs_on_each_task()
        {
            var w_oPlanning = Planning();
            var w_oMethode = Methode(w_oPlanning, "Quantité double", "Valeur = Tache.Quantite_Prevue * 2");
            // The generated name drops the accent, turns the space into an underscore and adds a
            // numeric suffix. Compile errors are prefixed with this same name.
            Assert.Equal("F_Quantite_double_1", w_oMethode.ValideNomMethode());

            // Compiles every saved method, and Errors must be empty before anything runs.
            w_oPlanning.Charger_Compilateur();

            Assert.Empty(w_oPlanning.Compilateur.Errors);
            var w_Resultats = w_oPlanning.dsTache.TACHE.Rows.Cast<dsTache1.TACHERow>().Select(r =>
            {
                claAppGestionTache w_oTache = null;
                claAppGestionTache.Factory(w_oPlanning, r.ID_TACHE, ref w_oTache, true);
                // The arguments are the task, its preceding task and a 0m third value. Doubling
                // the quantities 10, 20 and 30 gives 20, 40 and 60.
                return w_oPlanning.Compilateur.ExecuteMethode(w_oMethode.Identifiant, new object[] { w_oTache, w_oTache.GetTachePrecedente(), 0m });
            });
            Assert.Equal(new object[] { 20m, 40m, 60m }, w_Resultats);
            Assert.False(w_oPlanning.Compilateur.LastExecutionInError);
        }

        [Fact]
        public void A_method_with_a_syntax_error_is_listed_with_its_error_and_an_inactive_one_is_not_compiled()
        {
            var w_oPlanning = Planning();
            Methode(w_oPlanning, "Bonne", "Valeur = 1");
            // The missing closing parenthesis makes this method fail to compile, while "Bonne"
            // still compiles.
            var w_oFausse = Methode(w_oPlanning, "Fausse", "Valeur = (Tache.Quantite_Prevue");

            w_oPlanning.Charger_Compilateur();

            // Each compiler error starts with the failing method's generated name followed by "
            // (1) : BC", which tells it apart from the other methods.
            Assert.Contains(w_oPlanning.Compilateur.Errors, e => e.StartsWith(w_oFausse.ValideNomMethode() + " (1) : BC"));

            // Deactivating the method flags it for recompilation. ReCompile then rebuilds, and
            // running the inactive method gives 0m rather than failing, even with null task
            // arguments.
            w_oPlanning.MethodesCalculPlanning.FindByID(w_oFausse.Identifiant).Actif = false;
            Assert.True(w_oPlanning.MethodesCalculPlanning.FindByID(w_oFausse.Identifiant).Doit_Recompiler);
            Assert.NotNull(w_oPlanning.Compilateur.ReCompile());
            Assert.Equal(0m, w_oPlanning.Compilateur.ExecuteMethode(w_oFausse.Identifiant, new object[] { null, null, 0m }));
        }
    
        [Fact]
        public void The_run_errors_of_a_method_are_listed_per_task_in_its_error_screen()
        {
            var w_oPlanning = Planning();
            // Only task 2, whose quantity is 20, throws. Tasks 1 and 3 return 1, so the error list
            // names task 2 alone.
            var w_oMethode = Methode(w_oPlanning, "Contrôle", "If Tache.Quantite_Prevue = 20 Then Throw New InvalidOperationException(\"quantité refusée\")\nValeur = 1");
            w_oPlanning.Charger_Compilateur();
            foreach (dsTache1.TACHERow w_Row in w_oPlanning.dsTache.TACHE.Rows)
            {
                claAppGestionTache w_oTache = null;
                claAppGestionTache.Factory(w_oPlanning, w_Row.ID_TACHE, ref w_oTache, true);
                // No preceding task is passed, because the method only reads Tache.
                w_oPlanning.Compilateur.ExecuteMethode(w_oMethode.Identifiant, new object[] { w_oTache, null, 0m });
            }

            // One failing run is enough to put the method in error, even though the two other
            // tasks succeeded.
            Assert.True(w_oPlanning.MethodesCalculPlanning.FindByID(w_oMethode.Identifiant).EnErreur);
            using (var w_frm = new frmDetailMethodeCalcul_ListeErreursExecutions(w_oPlanning.Bag, w_oPlanning))
            {
                w_frm.Formulaire_Configurer(w_oPlanning.MethodesCalculPlanning.FindByID(w_oMethode.Identifiant));
                // The text is split on line feeds and carriage returns are trimmed, so the check
                // holds for either line ending. It expects a header naming task 2 followed by the
                // exception message.
                Assert.Equal(new[] { "Tache : 2 - ", "quantité refusée" }, w_frm.txt_Liste_Erreurs.Text.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).Select(l => l.TrimEnd('\r')));
                // The form's title carries the method's label.
                Assert.Contains("Contrôle", w_frm.Text);
            }
        }

        [Fact]
        public void A_machine_method_that_fails_on_a_machine_is_recorded_in_error_like_a_task_method()
        {
            var w_oPlanning = Planning();
            // R1 must exist as a RESSOURCE row so that claAppGestionResource.Factory can find it
            // below.
            var w_Ressource = w_oPlanning.dsRessource.RESSOURCE.NewRow();
            w_Ressource["COD_RESSOURCE"] = "R1";
            w_oPlanning.dsRessource.RESSOURCE.Rows.Add(w_Ressource);
            // Registered as a task method through Methode, then switched to the resource context
            // and saved again before compiling.
            var w_oMethode = Methode(w_oPlanning, "Contrôle machine", "Throw New InvalidOperationException(\"machine refusée\")");
            w_oMethode.Contexte = eContexteExecution.Ressource;
            Assert.True(w_oMethode.Enregistrer());
            w_oPlanning.Charger_Compilateur();
            Assert.Empty(w_oPlanning.Compilateur.Errors);
            claAppGestionRessource w_oRessource = null;
            Assert.True(claAppGestionRessource.Factory(w_oPlanning, "R1", ref w_oRessource));

            // Comme la liste des machines le demande pour une donnée programmable de machine.
            Assert.Null(w_oPlanning.Compilateur.ExecuteMethode(w_oMethode.Identifiant, new object[] { w_oRessource, 0m }));

            // The inactive method of the previous test returned 0m. A failing run instead returns
            // null and sets LastExecutionInError as well as the method's EnErreur flag.
            Assert.True(w_oPlanning.Compilateur.LastExecutionInError);
            Assert.True(w_oPlanning.MethodesCalculPlanning.FindByID(w_oMethode.Identifiant).EnErreur);
        }

            [Fact]
        public void A_method_written_in_its_detail_screen_is_saved_listed_and_runs_on_the_tasks()
        {
            var w_oPlanning = Planning();
            claAppGestionMethodeCalcul w_oMethode;
            // The list screen is passed to the detail screen, so saving in the detail updates the
            // list's status bar and grid.
            using (var w_frmListe = new frmListeMethodesCalcul(w_oPlanning.Bag, w_oPlanning))
            using (var w_frm = new frmDetailMethodeCalcul(w_oPlanning.Bag, w_oPlanning, w_frmListe))
            {
                w_frmListe.Formulaire_Configurer(eModeSaisie.Modification, eTypeMethodeCalcul.DonneeProgrammable);
                Assert.True(w_frm.Formulaire_Configurer(eModeSaisie.Ajout, eTypeMethodeCalcul.DonneeProgrammable));
                w_frm.txt_Libelle.Text = "Triple";
                // Index 1 of the return type combo gives the decimal type, as the assertion below
                // confirms.
                w_frm.cbo_Type_Retour.SelectedIndex = 1;
                w_frm.SE.Text = "Valeur = Tache.Quantite_Prevue * 3";
                // Clicking OK checks and saves the method. The list then shows one entry, with the
                // label in its third column.
                Cliquer(w_frm.btn_OK);

                w_oMethode = w_frm.MethodeCalcul;
                Assert.Equal(DPTypeCode.dBDecimal, w_oMethode.Type_Retour);
                Assert.Contains("Quantite_Prevue * 3", w_oMethode.Code_Precompiler);
                Assert.Equal("1 élément trouvé", w_frmListe.bar_Status_pan_0.Text);
                Assert.Equal("Triple", w_frmListe.gri_Liste[0, 2]);
            }

            // Task 1 has quantity 10, so tripling it gives 30m.
            w_oPlanning.Charger_Compilateur();
            claAppGestionTache w_oTache = null;
            claAppGestionTache.Factory(w_oPlanning, 1, ref w_oTache, true);
            Assert.Equal(30m, w_oPlanning.Compilateur.ExecuteMethode(w_oMethode.Identifiant, new object[] { w_oTache, null, 0m }));
        }

        [Fact]
        public void Code_that_does_not_compile_shows_its_errors_in_the_detail_screen_and_is_kept_only_on_request()
        {
            var w_oPlanning = Planning();
            // Opened without a list screen, so only the detail screen is involved.
            using (var w_frm = new frmDetailMethodeCalcul(w_oPlanning.Bag, w_oPlanning))
            {
                w_frm.Formulaire_Configurer(eModeSaisie.Ajout, eTypeMethodeCalcul.DonneeProgrammable);
                w_frm.txt_Libelle.Text = "Fausse";
                w_frm.SE.Text = "Valeur = (Tache.Quantite_Prevue";

                // Messages collects what is shown while OK is clicked, and the bad code produces
                // exactly one message.
                Assert.Single(Messages(() => Cliquer(w_frm.btn_OK)));

                // The compiler's BC error is written into the editor's result text.
                // METHODES_CALCUL stays empty, so nothing was saved.
                Assert.Contains("BC", w_frm.SE.ResultText);
                Assert.Equal(0, w_oPlanning.dsMethodesCalcul.METHODES_CALCUL.Count);
            }
        }

        [Fact]
        public void The_formula_lists_and_the_plugins_list_opened_from_the_ribbon_are_closed_by_their_Fermer_whole_at_the_right_of_their_bottom_panel()
        {
            // RubanTestHelper gives the main window with its ribbon, and Cliquer runs the callback
            // on the form each button opens.
            using (var w_oTest = new Tests.Config.RubanTestHelper())
            {
                var w_lstFermees = new List<Type>();
                foreach (RibbonButton w_Bouton in new[] { w_oTest.Fenetre.rbtConfiguration_MethodeCalcul_1, w_oTest.Fenetre.rbtConfiguration_MethodeCalcul_4, w_oTest.Fenetre.rbtConfiguration_Plugin })
                    w_oTest.Cliquer(w_Bouton, f =>
                    {
                        var w_Liste = (frmListeRoot)f;
                        // Fermer is clicked only when it lies inside the bottom panel with its
                        // right edge 12 pixels from the panel's right. A misplaced button leaves
                        // the form visible, so its type is not recorded and the final comparison
                        // fails.
                        if (w_Liste.pan_Bas.ClientRectangle.Contains(w_Liste.btn_Fermer.Bounds) && w_Liste.btn_Fermer.Right == w_Liste.pan_Bas.Width - 12)
                            w_Liste.btn_Fermer.PerformClick();
                        if (!w_Liste.Visible)
                            w_lstFermees.Add(f.GetType());
                        // Cancel ends the dialog whether or not Fermer closed it, so the next
                        // button can open its own form.
                        f.DialogResult = DialogResult.Cancel;
                    });
                // Two method lists, one from each method button, and then the plugin list must
                // have closed, in click order.
                Assert.Equal(new[] { typeof(frmListeMethodesCalcul), typeof(frmListeMethodesCalcul), typeof(frmListePlugin) }, w_lstFermees);
            }
        }

        [Fact]
        public void A_method_taken_by_a_machine_is_to_recompile_and_its_deletion_frees_the_machine()
        {
            var w_oPlanning = Planning();
            // Activity family 5 groups operation OP1, and the link row below refers to it by this
            // identifier.
            w_oPlanning.dsActivite_Famille_Ressource.ACTIVITE_FAMILLE_RESSOURCE.Rows.Add(5, "Presses", (short)1, "OP1");
            var w_oMethode = new claAppGestionMethodeCalcul(w_oPlanning.Bag, w_oPlanning);
            w_oMethode.Ajouter(eTypeMethodeCalcul.Cadence);
            w_oMethode.Libelle = "Cadence presse";
            Assert.True(w_oMethode.Enregistrer());
            var w_oCollection = w_oPlanning.MethodesCalculPlanning;
            // Clears the recompile flags left by the save, so FindA_Recompiler below reflects only
            // the machine link.
            w_oCollection.RecompilationEffectue();

            var w_Lien = w_oPlanning.dsActiviteRessource.ACTIVITE_RESSOURCE.NewRow();
            w_Lien["ID_ACTIVITE_FAMILLE_RESSOURCE"] = 5;
            w_Lien["COD_RESSOURCE"] = "R1";
            w_Lien["FLAG_MODE_EXPERT_CADENCE_ACTIF"] = true;
            w_Lien["ID_METHODE_CALCUL_EXPERT_CADENCE"] = w_oMethode.Identifiant;
            w_oPlanning.dsActiviteRessource.ACTIVITE_RESSOURCE.Rows.Add(w_Lien);
            // Rereading the cadence methods picks up the link row. It marks the method for
            // recompilation with one assignment, "OP1|R1", which joins the operation code and the
            // machine code with a bar.
            w_oCollection.ActualiseMethodes(eTypeMethodeCalcul.Cadence);

            var w_oARecompiler = Assert.Single(w_oCollection.FindA_Recompiler());
            Assert.Equal(new[] { "OP1|R1" }, w_oARecompiler.Affectations);
            string w_strActivite = null, w_strRessource = null;
            // GetActiviteRessourceFromAffectation splits that assignment back into its two codes.
            claAppGestionMethodeCalcul.GetActiviteRessourceFromAffectation(w_oARecompiler.Affectations[0], ref w_strActivite, ref w_strRessource);
            Assert.Equal(("OP1", "R1"), (w_strActivite, w_strRessource));
            // Once recompilation is acknowledged, nothing is left to recompile.
            w_oCollection.RecompilationEffectue();
            Assert.Empty(w_oCollection.FindA_Recompiler());

            var w_Questions = new List<string>();
            // Answers Yes to every question and records it; deleting this method asks exactly one
            // question.
            w_oCollection.Message += (m, t, b, o, d, i, a) => { w_Questions.Add(m); a.Retour = DialogResult.Yes; };
            int w_NumErreur = 0, w_Id = w_oMethode.Identifiant;
            // The deletion goes through Supprimer, Valider and Enregistrer, and each of them must
            // succeed.
            Assert.True(w_oCollection.Supprimer(w_Id));
            Assert.True(w_oCollection.Valider(ref w_NumErreur));
            Assert.True(w_oCollection.Enregistrer());

            Assert.Single(w_Questions);
            Assert.Null(w_oCollection.FindByID(w_Id));
            // Saving the deletion resets the link's expert cadence method to 0 and turns its flag
            // off, so the machine no longer refers to the removed method.
            Assert.Equal(0, w_Lien["ID_METHODE_CALCUL_EXPERT_CADENCE"]);
            Assert.Equal(false, w_Lien["FLAG_MODE_EXPERT_CADENCE_ACTIF"]);
        }
    }
}
