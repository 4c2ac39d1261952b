/*
 * Builds one machine R1 with an average cadence of 100. It adds operation OP1, made compatible
 * with R1, and task 1 of 500 units on R1 with technical element ROUGE. The tests check how the
 * task's passage duration follows the cadence mode of the OP1–R1 link: machine cadence, imposed
 * cadence, quantity ranges, technical-element coefficients, the cadence entry form, and
 * expert-mode formulas. xUnit builds a fresh instance for every test, so the constructor rebuilds
 * this planning each time. `_oTache` and `_oLien` work on the same planning, so a change to
 * `_oLien.Enregistrement` is seen by the next `Duree` call.
 */
using System;
using System.Data;
using DirectPlanning;
using DirectPlanning.AppLayer;
using DirectPlanning.WinLayer;
using Xunit;
using static Tests.Controls.ControlTestHelper;
using static Tests.WinLayer.WinLayerTestHelper;

namespace Tests.Tasks
{
    /// <summary>La cadence de l'opération sur la machine donne la durée de passage d'une tâche.</summary>
    public class CadenceTests
    {
        /// <summary>
        /// A field initializer runs before the constructor, so the planning exists when the
        /// constructor fills it.
        /// </summary>
        private readonly ClaAppPlanning _oPlanning = Planning();
        private readonly claAppGestionTache _oTache;
        /// <summary>
        /// This field is not readonly because it is passed by ref outside the constructor, to the
        /// cadence form, and C# forbids that for readonly fields.
        /// </summary>
        private claAppGestionActiviteRessource _oLien;

        public CadenceTests()
        {
            DataRow w_Ressource = _oPlanning.dsRessource.RESSOURCE.NewRow();
            w_Ressource["COD_RESSOURCE"] = "R1";
            w_Ressource["CADENCE_MOYENNE"] = 100;
            _oPlanning.dsRessource.RESSOURCE.Rows.Add(w_Ressource);
            // Values are positional: technical element number 1 of R1 gets the value ROUGE. The
            // task's `COD_ELEMENT_TECHNIQUE_1` and the coefficient row later match this value.
            _oPlanning.dsRessource.RESSOURCE_ELEMENT_TECHNIQUE.Rows.Add("R1", (short)1, "ROUGE");

            var w_oActivite = new claAppGestionActivite(_oPlanning.Bag, _oPlanning);
            w_oActivite.Ajouter("OP1");
            w_oActivite.Enregistrement.LIB_ACTIVITE = "Impression";
            int w_Erreur = 0;
            // `Valider` must succeed before `Enregistrer`. `w_Erreur` is filled by ref when it
            // fails.
            Assert.True(w_oActivite.Valider(ref w_Erreur));
            w_oActivite.Enregistrer();
            // Families must be loaded before `getIdentifiantFamille`. The call returns -1 when
            // family 1 is absent, which the next assert rejects.
            w_oActivite.Charger_RessourceFamille(false);
            int w_IdFamille = w_oActivite.ActiviteFamille.getIdentifiantFamille(1);
            Assert.NotEqual(-1, w_IdFamille);
            Assert.True(w_oActivite.ActiviteRessource.Ajouter("OP1", "R1", w_IdFamille));
            Assert.True(w_oActivite.ActiviteRessource.Valider(ref w_Erreur));
            w_oActivite.ActiviteRessource.Enregistrer();

            var w_Row = _oPlanning.dsTache.TACHE.InitNewRow(1);
            w_Row.COD_RESSOURCE = "R1";
            w_Row.COD_ACTIVITE = "OP1";
            w_Row.QTE_PREVUE = 500;
            w_Row.COD_ELEMENT_TECHNIQUE_1 = "ROUGE";
            _oPlanning.dsTache.TACHE.AddTACHERow(w_Row);
            // `Factory` builds `_oTache` from the row added just above, so the row must exist
            // first.
            claAppGestionTache.Factory(_oPlanning, 1, ref _oTache);
            claAppGestionActiviteRessource.Factory(_oPlanning, "OP1", "R1", ref _oLien, true);
        }

        /// <summary>
        /// The duration is recomputed on every call, so each assertion reflects the link's current
        /// cadence settings.
        /// </summary>
        private double Duree()
        {
            _oTache.Calcul_Temps_Passage_Prevue(false);
            return _oTache.Enregistrement.DUREE_PASSAGE_PREVUE;
        }

        [Fact]
        public void The_quantity_and_the_cadence_give_the_duration_and_a_new_cadence_changes_it()
        {
            // Worked example: 500 units ÷ 100/h = 5 h = 300 minutes.
            Assert.Equal(300, Duree());                     // 500 à 100/h sur la machine

            // Mode 1 uses the link's own cadence: 500 ÷ 250/h = 2 h = 120.
            _oLien.Change_Imposition_Cadence(1);
            _oLien.Enregistrement.CADENCE = 250;
            Assert.Equal(120, Duree());

            // With the imposed-duration flag set, a cadence of 500 would give 60, but the stored
            // 120 is kept.
            _oTache.Enregistrement.FLAG_IMPOSE_DUREE_PASSAGE_PREVUE = true;
            _oLien.Enregistrement.CADENCE = 500;
            Assert.Equal(120, Duree());                     // une durée imposée reste
        }

        [Fact]
        public void Quantity_ranges_and_technical_element_coefficients_choose_the_cadence()
        {
            // Mode 2 picks the cadence by quantity range. Below 400 the cadence is 100, and from
            // 400 up to 1000 it is 200. So 500 ÷ 200/h = 2.5 h = 150.
            _oLien.Change_Imposition_Cadence(2);
            _oLien.Enregistrement.CADENCE = 100;
            _oLien.Enregistrement.QUANTITE_2 = 400;
            _oLien.Enregistrement.CADENCE_2 = 200;
            _oLien.Enregistrement.QUANTITE_3 = 1000;
            _oLien.Enregistrement.CADENCE_3 = 1000;
            Assert.Equal(150, Duree());                     // 500 tombe dans la plage 400..1000

            // Mode 3 applies a coefficient chosen by the task's value of technical element 1.
            // ROUGE gives 0.5, so the cadence is 100 × 0.5 = 50, and 500 ÷ 50 = 10 h = 600.
            _oLien.Change_Imposition_Cadence(3);
            _oLien.Enregistrement.NUM_ELEMENT_TECHNIQUE_PASSAGE_1 = 1;
            var w_oCadences = _oLien.ActiviteCadence;
            w_oCadences.Ajouter("OP1", "R1");
            w_oCadences.Enregistrement.NUM_ELEMENT_TECHNIQUE_1 = 1;
            w_oCadences.Enregistrement.COD_ELEMENT_TECHNIQUE_1 = "ROUGE";
            w_oCadences.Enregistrement.COEFF_CADENCE = 0.5m;
            int w_Erreur = 0;
            Assert.True(w_oCadences.Valider(ref w_Erreur));
            w_oCadences.Enregistrer();
            Assert.Equal(600, Duree());                     // la cadence de la machine réduite de moitié

            // The single coefficient row counts as one source.
            Assert.Equal(1, _oLien.CompteSources());
            Assert.Equal(1, _oLien.getIDFromDataSource(_oLien.Type_SourceByID(1), 1));
            _oLien.Change_Imposition_Cadence(1);
            Assert.Empty(_oLien.ActiviteCadence.Enregistrements); // un autre mode efface les coefficients
        }
        [Fact]
        public void Ranges_typed_in_the_cadence_entry_are_kept_on_the_machine_and_give_the_duration()
        {
            // Ranges mode is chosen before the form opens, so the form starts in that mode.
            _oLien.Change_Imposition_Cadence(2);
            var w_oActivite = new claAppGestionActivite(_oPlanning.Bag, _oPlanning);
            w_oActivite.Charger((object)"OP1");
            var w_oRessource = _oTache.Ressource;
            var w_oCadences = _oLien.ActiviteCadence;
            using (var w_frm = new frmSaisieCadence(_oPlanning.Bag, _oPlanning))
            {
                Assert.True(w_frm.Formulaire_Configurer(eModeSaisie.Modification, ref w_oActivite, ref w_oRessource, ref _oLien, ref w_oCadences));
                Assert.Equal("100", w_frm.txt_Cadence_1.BoxText);   // la cadence de la machine par défaut
                // `Raise` calls the box's protected validation handlers, the way leaving the field
                // would. The form therefore takes in each typed value.
                foreach (var (w_txt, w_strValeur) in new[] { (w_frm.txt_Cadence_1, "100"), (w_frm.txt_Plage_2, "400"), (w_frm.txt_Cadence_2, "250") })
                {
                    w_txt.TextBox1.Text = w_strValeur;
                    Raise(w_txt.TextBox1, "OnValidating", new System.ComponentModel.CancelEventArgs());
                    Raise(w_txt.TextBox1, "OnValidated", EventArgs.Empty);
                }
                // Closing the form writes the entered ranges to `_oLien`, as the next assert
                // shows. Then 500 ≥ 400 gives 250/h, and 2 h = 120.
                w_frm.Formulaire_Fermer();
            }
            Assert.Equal(400, _oLien.Enregistrement.QUANTITE_2);
            Assert.Equal(120, Duree());                     // 500 au-delà de 400 : 250/h
        }

        [Fact]
        public void In_expert_mode_the_machine_formula_gives_the_cadence_from_the_configured_one_unless_it_is_disabled()
        {
            // The compiler is built on demand through `GetCompilateur`, so the handler must be
            // attached before `Charger_Compilateur`.
            _oPlanning.GetCompilateur += (p_oPlanning, e) => p_oPlanning.Compilateur = new claDPCompilateur(p_oPlanning.MethodesCalculPlanning, p_oPlanning.Bag);
            var w_oMethode = new claAppGestionMethodeCalcul(_oPlanning.Bag, _oPlanning);
            w_oMethode.Ajouter(eTypeMethodeCalcul.Cadence);
            w_oMethode.Libelle = "Cadence double";
            w_oMethode.Code = w_oMethode.Code_Precompiler = "Cadence = Cadence * 2";
            Assert.True(w_oMethode.Enregistrer());
            // The formula is compiled only after the method is saved. An empty `Errors` list shows
            // that it compiled.
            _oPlanning.Charger_Compilateur();
            Assert.Empty(_oPlanning.Compilateur.Errors);
            _oLien.Change_Imposition_Cadence(1);
            _oLien.Enregistrement.CADENCE = 250;
            _oLien.Mode_Expert_Actif_Cadence = true;
            _oLien.Identifiant_Methode_Calcul_Cadence = w_oMethode.Identifiant;
            Assert.Equal(60, Duree());                      // 500 à 2 x 250/h

            w_oMethode.Actif = false;                       // une formule désactivée rend -1
            // Falls back to the link's cadence: 500 ÷ 250/h = 120.
            Assert.Equal(120, Duree());
        }

        [Fact]
        public void In_expert_mode_the_machine_setup_formula_gives_the_setup_time_unless_it_is_disabled()
        {
            _oPlanning.GetCompilateur += (p_oPlanning, e) => p_oPlanning.Compilateur = new claDPCompilateur(p_oPlanning.MethodesCalculPlanning, p_oPlanning.Bag);
            var w_oMethode = new claAppGestionMethodeCalcul(_oPlanning.Bag, _oPlanning);
            w_oMethode.Ajouter(eTypeMethodeCalcul.TempsReglage);
            w_oMethode.Libelle = "Réglage plus un quart d'heure";
            w_oMethode.Code = w_oMethode.Code_Precompiler = "TempsReglage = TempsReglage + 15";
            Assert.True(w_oMethode.Enregistrer());
            _oPlanning.Charger_Compilateur();
            Assert.Empty(_oPlanning.Compilateur.Errors);
            // With the formula active: 30 + 15 = 45.
            _oLien.Enregistrement.DUREE_REGLAGE = 30;
            _oLien.Mode_Expert_Actif_Reglage = true;
            _oLien.Identifiant_Methode_Calcul_Reglage = w_oMethode.Identifiant;
            // The setup time is only recomputed on this explicit call, before
            // `DUREE_REGLAGE_PREVUE` is read.
            _oTache.Calcul_Temps_Reglage_Prevu();
            Assert.Equal(45, _oTache.Enregistrement.DUREE_REGLAGE_PREVUE);

            w_oMethode.Actif = false;                       // une formule désactivée rend -1 : la durée du lien reste
            _oTache.Calcul_Temps_Reglage_Prevu();
            Assert.Equal(30, _oTache.Enregistrement.DUREE_REGLAGE_PREVUE);
        }
    }
}
