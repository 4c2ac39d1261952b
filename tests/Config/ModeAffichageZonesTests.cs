/*
 * Builds one small planning in memory and checks that a display mode turns its task into texts and
 * colours. The planning holds a resource, a reference value with its colour, a client entity whose
 * zone 2 points to that value, a task of that client and a two-line display mode. Each test calls
 * Planning() afresh, so rows or mode fields edited by one test never reach another. The mode reads
 * its zone keys and the planning's rows when asked, so a test can change a row or a field of
 * Enregistrement after loading and see the new result without reloading.
 */
using System;
using System.Drawing;
using System.Linq;
using DirectPlanning;
using DirectPlanning.AppLayer;
using Xunit;

namespace Tests.Config
{
    public class ModeAffichageZonesTests
    {
        /// <summary>
        /// Une machine, un client (entité 1) dont la zone 2 est une liste de la donnée de référence 3,
        /// et une tâche de ce client sur cette machine ; un mode dont la ligne 1 montre la machine et
        /// le libellé de la zone du client, en couleur de cette zone.
        /// </summary>
        private static (ClaAppPlanning, claAppGestionTache, claAppGestionModeAffichage) Planning()
        {
            var w_oPlanning = new ClaAppPlanning(new claBag(), false);
            w_oPlanning.Initialiser_Registre();
            var w_Ressource = w_oPlanning.dsRessource.RESSOURCE.NewRow();
            w_Ressource["COD_RESSOURCE"] = "M1";
            w_Ressource["LIB_RESSOURCE"] = "Tour";
            w_oPlanning.dsRessource.RESSOURCE.Rows.Add(w_Ressource);
            // The reference row is given as number, code, label and ARGB colour. Number 3 is the
            // one the client's zone type points to, RG is what the entity stores, and the label
            // and colour are what the mode shows.
            w_oPlanning.dsDonneesReference.DONNEE_REF.Rows.Add((short)3, "RG", "Rouge vif", Color.Red.ToArgb());
            var w_Config = w_oPlanning.dsConfigEntite.CONFIG_ENTITE.NewRow();
            w_Config["NUM_ENTITE"] = (short)1;
            w_Config["LABEL_ENTITE"] = "Client";
            // The zone type packs the reference-data number above bit 16 and the zone kind in the
            // low bits: 3 << 16 is 196608, plus the LISTE_DONNEE_REF value.
            w_Config["TYPE_PARAM_2"] = (3L << 16) + (long)eNumTypeZone.LISTE_DONNEE_REF;
            w_oPlanning.dsConfigEntite.CONFIG_ENTITE.Rows.Add(w_Config);
            var w_Entite = w_oPlanning.dsEntite.ENTITE.NewRow();
            w_Entite["NUM_ENTITE"] = (short)1;
            w_Entite["COD_ENTITE"] = "C1";
            w_Entite["LIB_ENTITE"] = "Client 1";
            // The entity stores the code, not the label: DREF zones turn it into "Rouge vif",
            // while PARAM zones return "RG" unchanged.
            w_Entite["DONNEE_PARAM_2"] = "RG";
            w_oPlanning.dsEntite.ENTITE.Rows.Add(w_Entite);
            // Identifier 7 is the one claAppGestionTache.Factory loads below.
            var w_Tache = w_oPlanning.dsTache.TACHE.InitNewRow(7);
            w_Tache.COD_RESSOURCE = "M1";
            w_Tache.DATE_DEBUT_TACHE = new DateTime(2026, 3, 2, 8, 0, 0);
            w_Tache.DATE_FIN_TACHE = new DateTime(2026, 3, 2, 9, 0, 0);
            // Links the task to client C1 of entity 1; ENTITE zones find their row through this
            // column.
            w_Tache["COD_ENTITE_1"] = "C1";
            w_Tache["QTE_PREVUE"] = 1250.5;
            w_Tache["DATE_FIN_PLUS_TARD_SAISIE"] = new DateTime(2026, 3, 13);
            w_oPlanning.dsTache.TACHE.AddTACHERow(w_Tache);

            var w_Mode = w_oPlanning.dsModeAffichage.MODE_AFFICHAGE.InitNewRow();
            w_Mode.LIB_MODE_AFFICHAGE = "Atelier";
            w_Mode["NB_LIGNE_PAR_TACHE"] = (short)2;
            w_Mode["COULEUR_ZONES_INACTIVITE"] = Color.Silver.ToArgb();
            w_Mode["ZONE_LAYER_1_A"] = claZoneDonnee.BuildUniqueKey("LIB", "RESSOURCE", 0);
            w_Mode["ZONE_LAYER_1_B"] = "?";
            // Key parts are a kind, a table, the entity number and, for parameter zones, the zone
            // number.
            w_Mode["ZONE_LAYER_1_C"] = claZoneDonnee.BuildUniqueKey("DREF", "ENTITE", 1, 2);
            w_Mode["ZONE_LAYER_2_A"] = "QTE_PREVUE_TACHE";
            // The ticket colour comes from the PARAM zone: its code RG is looked up in reference
            // data 3, giving red.
            w_Mode["ZONE_COULEUR_TACHE"] = claZoneDonnee.BuildUniqueKey("PARAM", "ENTITE", 1, 2);
            w_oPlanning.dsModeAffichage.MODE_AFFICHAGE.Rows.Add(w_Mode);

            claAppGestionTache w_oTache = null;
            // Factory fills w_oTache through ref and returns false on failure, which stops the
            // test here rather than in later asserts.
            Assert.True(claAppGestionTache.Factory(w_oPlanning, 7, ref w_oTache, true));
            var w_oMode = new claAppGestionModeAffichage(w_oPlanning.Bag, w_oPlanning) { Lecture_Seule = true };
            Assert.True(w_oMode.Charger(w_Mode.ID_MODE_AFFICHAGE));
            return (w_oPlanning, w_oTache, w_oMode);
        }

        [Fact]
        public void A_display_mode_zone_evaluated_on_a_task_gives_the_value_its_definition_computes()
        {
            var (w_oPlanning, w_oTache, w_oMode) = Planning();

            Assert.Equal("Tour Rouge vif", w_oMode.GetTexteLigne(1, w_oTache, true));
            Assert.Equal("RG", w_oMode.getTexte(w_oTache, claZoneDonnee.BuildUniqueKey("PARAM", "ENTITE", 1, 2)));
            Assert.Equal("C1", w_oMode.getTexte(w_oTache, claZoneDonnee.BuildUniqueKey("COD", "ENTITE", 1)));
            // The expected text is formatted in the current culture, so the check holds whatever
            // decimal separator the run uses; "0.###" keeps the single decimal of 1250.5.
            Assert.Equal(1250.5.ToString("0.###"), w_oMode.getTexte(w_oTache, "QTE_PREVUE_TACHE"));
            Assert.Equal("11", w_oMode.getTexte(w_oTache, claZoneDonnee.BuildUniqueKey("EXT", "TACHE", 4)));
            Assert.Equal(Color.Red.ToArgb(), w_oMode.GetCouleurTicket(w_oTache).ToArgb());
            Assert.Equal(new[] { "Tour Rouge vif", 1250.5.ToString("0.###") }, w_oMode.GetTextesToolTip(w_oTache));
        }

        [Fact]
        public void A_zone_of_a_programmed_method_gives_what_the_method_computes_on_the_task()
        {
            var (w_oPlanning, w_oTache, w_oMode) = Planning();
            // The handler supplies the compiler when the planning asks for one, built from the
            // planning's calculation methods; it is attached before Charger_Compilateur below.
            w_oPlanning.GetCompilateur += (p_oPlanning, e) => p_oPlanning.Compilateur = new DirectPlanning.WinLayer.claDPCompilateur(p_oPlanning.MethodesCalculPlanning, p_oPlanning.Bag);
            var w_oMethode = new claAppGestionMethodeCalcul(w_oPlanning.Bag, w_oPlanning);
            w_oMethode.Ajouter(eTypeMethodeCalcul.DonneeProgrammable);
            w_oMethode.Libelle = "Lot";
            w_oMethode.Contexte = eContexteExecution.Tache;
            w_oMethode.Type_Retour = DPTypeCode.dBString;
            // The code sets Libelle to "Lot " followed by the task's resource code, so task 7 on
            // M1 gives "Lot M1".
            w_oMethode.Code = w_oMethode.Code_Precompiler = "Libelle = \"Lot \" & Tache.Code_Ressource";
            int w_NumChamp = 0;
            // If validation fails, Dernier_Message becomes the failure text.
            Assert.True(w_oMethode.Valider(ref w_NumChamp), w_oMethode.Dernier_Message);
            Assert.True(w_oMethode.Enregistrer());
            // The compiler is loaded only after Enregistrer, so the saved method is among those it
            // gets.
            w_oPlanning.Charger_Compilateur();
            // Method zones use an empty kind and the method's identifier as their number.
            string w_strZone = claZoneDonnee.BuildUniqueKey("", "METHODE_CALCUL", (int)w_oMethode.Identifiant);
            // The loaded mode's record is changed in place, with no reload before the reads below.
            w_oMode.Enregistrement["ZONE_LAYER_1_B"] = w_strZone;

            Assert.Equal("Lot M1", w_oMode.getTexte(w_oTache, w_strZone));
            Assert.Equal("Tour Lot M1 Rouge vif", w_oMode.GetTexteLigne(1, w_oTache, true));
        }

        [Fact]
        public void A_display_mode_copied_in_its_screen_keeps_its_model_s_zones_under_its_own_label()
        {
            var (w_oPlanning, w_oTache, w_oMode) = Planning();
            var w_Modele = w_oMode.Enregistrement;
            using (var w_frm = new DirectPlanning.WinLayer.frmDetailModeAffichage(w_oPlanning.Bag, w_oPlanning, null))
            {
                // Duplication loads the model's values into the screen, as the label and
                // line-count checks show.
                Assert.True(w_frm.Formulaire_Configurer_Identifiant(eModeSaisie.Duplication, w_Modele.ID_MODE_AFFICHAGE));
                Assert.Equal("Atelier", w_frm.txt_Lib.BoxText);
                Assert.Equal(2m, w_frm.upd_Nb_Ligne_Par_Tache.Value);
                // The form is shown before PerformClick, because a WinForms button that cannot be
                // selected ignores PerformClick.
                w_frm.Show();
                w_frm.txt_Lib.BoxText = "Atelier bis";
                w_frm.btn_OK.PerformClick();
            }

            var w_Copie = w_oPlanning.dsModeAffichage.MODE_AFFICHAGE.Rows.Cast<dsModeAffichage0.MODE_AFFICHAGERow>().Single(r => r.LIB_MODE_AFFICHAGE == "Atelier bis");
            // The copy has its own identifier and the model keeps its label, so duplication added
            // a row rather than renaming one.
            Assert.NotEqual(w_Modele.ID_MODE_AFFICHAGE, w_Copie.ID_MODE_AFFICHAGE);
            Assert.Equal("Atelier", w_Modele.LIB_MODE_AFFICHAGE);
            Assert.Equal(2, w_Copie.NB_LIGNE_PAR_TACHE);
            Assert.Equal(w_Modele["ZONE_LAYER_1_A"], w_Copie["ZONE_LAYER_1_A"]);
            Assert.Equal(w_Modele["ZONE_LAYER_1_C"], w_Copie["ZONE_LAYER_1_C"]);
            Assert.Equal(w_Modele["ZONE_LAYER_2_A"], w_Copie["ZONE_LAYER_2_A"]);
            var w_oCopie = new claAppGestionModeAffichage(w_oPlanning.Bag, w_oPlanning) { Lecture_Seule = true };
            Assert.True(w_oCopie.Charger(w_Copie.ID_MODE_AFFICHAGE));
            // The same zones give the same line text for the same task.
            Assert.Equal(w_oMode.GetTexteLigne(1, w_oTache, true), w_oCopie.GetTexteLigne(1, w_oTache, true));
        }

        [Fact]
        public void A_zone_without_value_gives_no_text_and_no_colour_and_the_ticket_stays_white()
        {
            var (w_oPlanning, w_oTache, w_oMode) = Planning();
            // The entity now stores a code that reference data 3 lacks, so every zone built on it
            // has nothing to show.
            w_oPlanning.dsEntite.ENTITE.FindByNUM_ENTITECOD_ENTITE(1, "C1")["DONNEE_PARAM_2"] = "INCONNU";

            // Only zone A is left, with no trailing space for the empty zones.
            Assert.Equal("Tour", w_oMode.GetTexteLigne(1, w_oTache, true));
            Assert.Equal(Color.Empty, w_oMode.GetCouleur(w_oTache, claZoneDonnee.BuildUniqueKey("PARAM", "ENTITE", 1, 2)));
            // With no colour from its zone, the ticket falls back to white rather than
            // Color.Empty.
            Assert.Equal(Color.White, w_oMode.GetCouleurTicket(w_oTache));
            Assert.Equal(Color.Empty, w_oMode.GetCouleurLigne(2, w_oTache, true));
            // Entity 2 has neither configuration nor row here, so its DREF zone gives an empty
            // string rather than failing.
            Assert.Equal("", w_oMode.getTexte(w_oTache, claZoneDonnee.BuildUniqueKey("DREF", "ENTITE", 2, 1)));
        }
    }
}
