/*
 * Changes task 2 of the example planning through `claAppGestionTache` and saves the planning to a
 * temporary file. It reopens that file into a new planning and reads each value back. A second
 * test checks that an empty machine code is refused. `Dispose` runs after each test and removes
 * that test's file.
 */
using System;
using System.IO;
using DirectPlanning;
using DirectPlanning.AppLayer;
using DirectPlanning.WinLayer;
using Xunit;

namespace Tests.Tasks
{
    /// <summary>Ce que le détail de tâche écrit par sa couche revient avec le fichier du planning.</summary>
    public class DetailTacheTests : IDisposable
    {
        /// <summary>
        /// The GUID gives every test instance its own file name, so runs never share a file.
        /// </summary>
        private readonly string _strFichier = Path.Combine(Path.GetTempPath(), "dp-detail-" + Guid.NewGuid().ToString("N") + ".dpl2");

        public void Dispose()
        {
            // `File.Delete` throws nothing when the file does not exist, such as when the save
            // failed.
            File.Delete(_strFichier);
        }

        [Fact]
        public void A_task_modified_through_the_detail_layer_keeps_its_values_after_save_and_reload()
        {
            var w_oPlanning = Tests.Layer.FichierDPTests.Planning_Exemple();
            // With cadence 40, 100 units ÷ 40/h = 2.5 h = 150 minutes.
            w_oPlanning.dsRessource.RESSOURCE.FindByCOD_RESSOURCE("FRAISE")["CADENCE_MOYENNE"] = 40;
            // Marker 1 must be configured for `Basculer_Activation_Marqueur(1)` to have a marker
            // to switch.
            var w_Config = w_oPlanning.dsConfigMarqueur.CONFIG_MARQUEUR.NewRow();
            w_Config["NUM_MARQUEUR"] = (short)1;
            w_Config["TYPE_MARQUEUR"] = (short)1;
            w_oPlanning.dsConfigMarqueur.CONFIG_MARQUEUR.Rows.Add(w_Config);
            claAppGestionTache w_oTache = null;
            Assert.True(claAppGestionTache.Factory(w_oPlanning, 2, ref w_oTache));

            w_oTache.Enregistrement.LIB_TACHE = "OF 102 reprise";
            w_oTache.Notes = "Voir le plan B";
            w_oTache.Enregistrement.QTE_PREVUE = 100;
            // The duration is computed before `Valider` and `Enregistrer`, so the saved row
            // carries it.
            w_oTache.Calcul_Temps_Passage_Prevue(false);
            w_oTache.Lib_Alerte_Manuelle = "Outil à affûter";
            w_oTache.Set_Commentaire_Utilisateur(7, "Contrôler la première pièce");
            w_oTache.ColGestionMarqueurs.Basculer_Activation_Marqueur(1);
            int w_Erreur = -1;
            Assert.True(w_oTache.Valider(ref w_Erreur));
            Assert.True(w_oTache.Enregistrer());
            // `DerniereErreur` is shown as the failure message if saving fails.
            Assert.True(w_oPlanning.EnregistrerSous(new claFileInfo { Est_Fichier = true, FilePath = _strFichier }), w_oPlanning.DerniereErreur);

            var w_oRelu = new ClaAppPlanning(new claBag(), false);
            Assert.True(w_oRelu.Ouvrir(new claFileInfo { Est_Fichier = true, FilePath = _strFichier }, null, false));
            claAppGestionTache w_oTacheRelue = null;
            Assert.True(claAppGestionTache.Factory(w_oRelu, 2, ref w_oTacheRelue));
            Assert.Equal("OF 102 reprise", w_oTacheRelue.Libelle);
            Assert.Equal("Voir le plan B", w_oTacheRelue.Notes);
            Assert.Equal(150, w_oTacheRelue.Duree_Passage_Prevue);        // 100 à 40/h
            Assert.Equal("Outil à affûter", w_oTacheRelue.Lib_Alerte_Manuelle);
            Assert.Equal("Contrôler la première pièce", w_oTacheRelue.Commentaires.Get_Commentaire(7, false).Commentaire);
            Assert.True(w_oTacheRelue.ColGestionMarqueurs.GetEtatMarqueur(1).Actif);
        }

        [Fact]
        public void The_machine_is_mandatory_in_the_task_detail_an_empty_one_is_refused_with_its_message()
        {
            var w_oPlanning = Tests.Layer.FichierDPTests.Planning_Exemple();
            claAppGestionTache w_oTache = null;
            Assert.True(claAppGestionTache.Factory(w_oPlanning, 2, ref w_oTache));
            string w_strMachine = w_oTache.Code_Ressource;

            // An empty code returns false and leaves a message mentioning the resource. The
            // previous machine stays in place.
            Assert.False(w_oTache.ChangeCodeRessource(string.Empty, false, System.Windows.Forms.DialogResult.No, true));
            Assert.Contains("ressource", w_oTache.Dernier_Message);
            Assert.Equal(w_strMachine, w_oTache.Code_Ressource);
        }
    }
}
