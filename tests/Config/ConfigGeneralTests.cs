/*
 * Tests the general configuration pages and planning checks. Page builds a ctlConfigGeneral and
 * must call Controle_Initialiser before Controle_Charger. The tests save page values into the
 * planning's SysRegistre and check them there. One test round-trips them through a saved and
 * reopened file. Others check refused planning names, the rules for changing planning type, the
 * backup and task pages, and what happens to task markers when a marker's type changes.
 */
using System;
using System.IO;
using System.Linq;
using DirectPlanning;
using DirectPlanning.AppLayer;
using DirectPlanning.WinLayer;
using Xunit;
using static Tests.WinLayer.WinLayerTestHelper;

namespace Tests.Config
{
    public class ConfigGeneralTests
    {
        private static ctlConfigGeneral Page(ClaAppPlanning p_oPlanning)
        {
            var w_ctl = new ctlConfigGeneral(p_oPlanning.Bag);
            // Controle_Charger runs after Controle_Initialiser, and must succeed.
            w_ctl.Controle_Initialiser();
            Assert.True(w_ctl.Controle_Charger(p_oPlanning));
            return w_ctl;
        }

        [Fact]
        public void A_general_option_changed_on_the_page_is_in_the_registry_after_save_and_reload()
        {
            var w_oPlanning = Planning();
            using (var w_ctl = Page(w_oPlanning))
            {
                w_ctl.txt_Nom_Planning.BoxText = "Atelier B";
                w_ctl.chk_Active_Methodes_Calcul.Checked = true;
                Assert.True(w_ctl.Controle_Sauvegarder(w_oPlanning));
            }
            // A GUID in the name keeps parallel runs from sharing a file; the finally block
            // deletes it.
            string w_strFichier = Path.Combine(Path.GetTempPath(), "dp-config-" + Guid.NewGuid().ToString("N") + ".dpl2");
            try
            {
                // DerniereErreur is passed as the assertion message, so a failed save shows its
                // reason.
                Assert.True(w_oPlanning.EnregistrerSous(new claFileInfo { Est_Fichier = true, FilePath = w_strFichier }), w_oPlanning.DerniereErreur);
                // A new planning with its own bag reads the file back, so the values can only come
                // from the file.
                var w_oRelu = new ClaAppPlanning(new claBag(), false);
                Assert.True(w_oRelu.Ouvrir(new claFileInfo { Est_Fichier = true, FilePath = w_strFichier }, null, false));
                Assert.Equal("Atelier B", w_oRelu.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.Information, eSousChapitreSysRegistre_Information.Base, eCleSysRegistre_Information_Base.Nom_Planning));
                Assert.True(w_oRelu.SysRegistre.Active_Methodes_Calcul);
                // The page loaded from the reopened planning shows the saved values.
                using (var w_ctl = Page(w_oRelu))
                {
                    Assert.Equal("Atelier B", w_ctl.txt_Nom_Planning.BoxText);
                    Assert.True(w_ctl.chk_Active_Methodes_Calcul.Checked);
                }
            }
            finally
            {
                File.Delete(w_strFichier);
            }
        }

        [Fact]
        public void An_empty_or_invalid_planning_name_is_refused_and_the_registry_keeps_the_old_one()
        {
            var w_oPlanning = Planning();
            // Sets a known name first, so the last assertion can prove that neither refusal
            // overwrote it.
            w_oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.Information, eSousChapitreSysRegistre_Information.Base, eCleSysRegistre_Information_Base.Nom_Planning, "Atelier");
            using (var w_ctl = Page(w_oPlanning))
            {
                // An empty name and a name containing angle brackets must each be refused with
                // exactly one message.
                foreach (string w_strNom in new[] { "", "Atelier<B>" })
                {
                    w_ctl.txt_Nom_Planning.BoxText = w_strNom;
                    // Starts at true so the following assertion proves that Controle_Sauvegarder
                    // actually returned false.
                    bool w_blnSauve = true;
                    Assert.Single(Messages(() => w_blnSauve = w_ctl.Controle_Sauvegarder(w_oPlanning)));
                    Assert.False(w_blnSauve);
                }
            }
            Assert.Equal("Atelier", w_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.Information, eSousChapitreSysRegistre_Information.Base, eCleSysRegistre_Information_Base.Nom_Planning));
        }

        [Fact]
        public void A_planning_with_realised_quantities_cannot_become_a_project_planning()
        {
            var w_oPlanning = Planning();
            w_oPlanning.Type_Planning = eTypePlanning.eOrdonnancement;
            var w_Row = w_oPlanning.dsTache.TACHE.InitNewRow(1);
            w_Row.COD_RESSOURCE = "R1";
            w_Row.DATE_DEBUT_TACHE = new DateTime(2026, 3, 2, 8, 0, 0);
            w_Row.DATE_FIN_TACHE = new DateTime(2026, 3, 2, 9, 0, 0);
            // Any nonzero realised quantity blocks the change to a mixed planning.
            w_Row["QTE_REALISEE"] = 5.0;
            w_oPlanning.dsTache.TACHE.AddTACHERow(w_Row);
            Assert.False(w_oPlanning.Controle_Changement_Type(eTypePlanning.eMixte));
            // Keeping the current type is still allowed.
            Assert.True(w_oPlanning.Controle_Changement_Type(eTypePlanning.eOrdonnancement));
            w_Row["QTE_REALISEE"] = 0.0;
            w_Row["DEGRE_AVANCEMENT"] = 50.0;
            // With the quantity back at 0, a progress of 50 alone does not block the change to
            // eMixte.
            Assert.True(w_oPlanning.Controle_Changement_Type(eTypePlanning.eMixte));
            // The change to Service is refused even without a realised quantity.
            Assert.False(w_oPlanning.Controle_Changement_Type(eTypePlanning.Service));
        }

        [Fact]
        public void The_backup_and_task_pages_of_the_general_configuration_write_their_keys()
        {
            var w_oPlanning = Planning();
            w_oPlanning.Initialiser_Registre();
            string w_strRepertoire = Path.GetTempPath();
            using (var w_Sauvegarde = new ctlConfigSauvegarde(w_oPlanning.Bag))
            using (var w_Taches = new ctlConfigTaches(w_oPlanning.Bag))
            {
                w_Sauvegarde.Controle_Initialiser();
                Assert.True(w_Sauvegarde.Controle_Charger(w_oPlanning));
                // The directory box stays disabled until the use box is checked.
                Assert.False(w_Sauvegarde.txt_Repertoire.Enabled);
                w_Sauvegarde.chk_Utilise.Checked = true;
                w_Sauvegarde.txt_Repertoire.BoxText = w_strRepertoire;
                w_Sauvegarde.chk_Epuration.Checked = true;
                w_Sauvegarde.nud_Delai_Epuration.Value = 30;
                // Each page is validated before it is saved.
                Assert.True(w_Sauvegarde.Controle_Valider(w_oPlanning));
                Assert.True(w_Sauvegarde.Controle_Sauvegarder(w_oPlanning));
                w_Taches.Controle_Initialiser();
                Assert.True(w_Taches.Controle_Charger(w_oPlanning));
                w_Taches.nud_Pas_Deplacement.Value = 15;
                w_Taches.chk_Desactivation_Realise.Checked = true;
                Assert.True(w_Taches.Controle_Sauvegarder(w_oPlanning));
            }

            // The values land in different chapters: backup values under USER, the drag step under
            // AffectationCasGenerals, and the deactivation flag under General.
            Assert.True((bool)w_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.USER, eSousChapitreSysRegistre_General.Backup, eCleSysRegistre_Backup.BackupUtilise));
            Assert.Equal(w_strRepertoire, w_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.USER, eSousChapitreSysRegistre_General.Backup, eCleSysRegistre_Backup.RepertoireBackup));
            Assert.Equal(30, w_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.USER, eSousChapitreSysRegistre_General.Backup, eCleSysRegistre_Backup.DelaiEpuration));
            Assert.Equal(15, w_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.AffectationCasGenerals, eSousChapitreSysRegistre_General.Taches, eCleSysRegistre_Taches.Temps_DragNDrop));
            Assert.True((bool)w_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.Taches, eCleSysRegistre_Taches.Desactivation_Quantite_Realisees));
        }

        [Fact]
        public void A_marker_whose_type_changes_is_taken_off_the_tasks_when_its_configuration_is_saved()
        {
            var w_oPlanning = Planning();
            // Creates two active markers of type 2 and puts each on task 7.
            foreach (short w_Num in new short[] { 1, 2 })
            {
                var w_oConfig = new claAppgestionConfigMarqueur(w_oPlanning.Bag, w_oPlanning);
                Assert.True(w_oConfig.Ajouter(w_Num.ToString()));
                w_oConfig.Enregistrement.TYPE_MARQUEUR = 2;
                w_oConfig.Enregistrement.FLAG_ACTIF = true;
                Assert.True(w_oConfig.Enregistrer());
                var w_Row = w_oPlanning.dsTache.TACHE_MARQUEUR.NewRow();
                w_Row["ID_TACHE"] = 7L;
                w_Row["NUM_MARQUEUR"] = w_Num;
                w_oPlanning.dsTache.TACHE_MARQUEUR.Rows.Add(w_Row);
            }
            var w_oMarqueur = new claAppgestionConfigMarqueur(w_oPlanning.Bag, w_oPlanning);
            Assert.True(w_oMarqueur.Charger(1));
            w_oMarqueur.Enregistrement.TYPE_MARQUEUR = 1;
            // ChangementType must be set along with the new type; saving then removes marker 1
            // from the tasks.
            w_oMarqueur.ChangementType = true;
            Assert.True(w_oMarqueur.Enregistrer());

            Assert.Null(w_oPlanning.dsTache.TACHE_MARQUEUR.FindByID_TACHENUM_MARQUEUR(7, 1));
            // Marker 2 did not change, so its link to task 7 stays.
            Assert.NotNull(w_oPlanning.dsTache.TACHE_MARQUEUR.FindByID_TACHENUM_MARQUEUR(7, 2));
            // Desactive clears FLAG_ACTIF on the marker's configuration row.
            w_oMarqueur.Desactive();
            Assert.False(w_oPlanning.dsConfigMarqueur.CONFIG_MARQUEUR.FindByNUM_MARQUEUR(1).FLAG_ACTIF);
        }
    }
}
