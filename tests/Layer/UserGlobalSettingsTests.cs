/*
 * Tests the per-user settings of claUserGlobalSettings, stored in a file under the application
 * data folder. Each test points XDG_CONFIG_HOME at its own temporary folder in the constructor and
 * restores the previous value in Dispose, so a new claBag or claUserGlobalSettings reads and
 * writes there; a second instance built after Save then shows what persists from one run to the
 * next. The tests cover typed values, the recent documents list with its limit and reordering, the
 * last exit error flags, and the fallback to defaults when the file cannot be read.
 */
using System;
using System.Drawing;
using System.IO;
using DirectPlanning;
using Xunit;

namespace Tests.Layer
{
    /// <summary>
    /// Le dossier des données d'application (XDG_CONFIG_HOME sous Mono) pointe sur un dossier
    /// temporaire le temps de chaque test.
    /// </summary>
    public class UserGlobalSettingsTests : IDisposable
    {
        /// <summary>
        /// Captured when the instance is built so Dispose can put back whatever the process had,
        /// null included.
        /// </summary>
        private readonly string _strAncien = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
        private readonly string _strDossier = Path.Combine(Path.GetTempPath(), "dp-settings-" + Guid.NewGuid().ToString("N"));

        public UserGlobalSettingsTests()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _strDossier);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _strAncien);
            // The folder exists only if a test wrote the settings file, so it is checked first.
            if (Directory.Exists(_strDossier))
                Directory.Delete(_strDossier, true);
        }

        private static claFileInfo Fichier(string p_strNom)
        {
            // Nom_Courant is set to the file name so the assertions can recognise recent documents
            // by it.
            return new claFileInfo { Est_Fichier = true, FilePath = Path.Combine(Path.GetTempPath(), p_strNom), Nom_Courant = p_strNom };
        }

        [Fact]
        public void Settings_and_recent_documents_are_kept_from_one_run_to_the_next()
        {
            var w_oBag = new claBag();
            // Checks the setup: the settings file must lie in the temporary folder.
            Assert.StartsWith(_strDossier, w_oBag.UserGlobalSettings.Fichier);
            w_oBag.UserGlobalSettings.Set_Valeur(eUserGlobalSettings.eDernierRepertoire, "/data/plannings");
            // A Rectangle and a bool are stored to check that values come back with their type and
            // not as text.
            w_oBag.UserGlobalSettings.Set_Valeur(eUserGlobalSettings.StartApp_ScreenselectedArea, new Rectangle(0, 0, 1920, 1040));
            w_oBag.UserGlobalSettings.Set_Valeur(eUserGlobalSettings.GetDernierPlanningAuDémarrage, false);
            w_oBag.UserGlobalSettings.AddDocRecent(Fichier("a.dpl2"));
            // This entry is a database (host and database name) rather than a file; added last, it
            // is the one Dernier_Document_Ouvert returns.
            w_oBag.UserGlobalSettings.AddDocRecent(new claFileInfo { HostName = "srv\\SQLEXPRESS_VSW", FilePath = "BASE1", DataBaseName = "BASE1" });
            w_oBag.UserGlobalSettings.Last_Exit_In_Error = true;
            w_oBag.UserGlobalSettings.Last_Backup_In_Error = "/tmp/backup.dpl2";
            w_oBag.UserGlobalSettings.Save();

            // A fresh claBag reads the file written by Save, standing in for the next run of the
            // application.
            var w_oSuivant = new claBag().UserGlobalSettings;
            Assert.Equal("/data/plannings", w_oSuivant.Get_Valeur(eUserGlobalSettings.eDernierRepertoire));
            Assert.Equal(new Rectangle(0, 0, 1920, 1040), (Rectangle)w_oSuivant.Get_Valeur(eUserGlobalSettings.StartApp_ScreenselectedArea));
            Assert.False((bool)w_oSuivant.Get_Valeur(eUserGlobalSettings.GetDernierPlanningAuDémarrage));
            Assert.Equal(2, w_oSuivant.NbBasesRecentes);
            Assert.Equal("BASE1", w_oSuivant.Dernier_Document_Ouvert().DataBaseName);
            Assert.Equal("a.dpl2", w_oSuivant.FindDocRecent(Fichier("a.dpl2")).Nom_Courant);
            Assert.True(w_oSuivant.Last_Exit_In_Error);
            Assert.Equal("/tmp/backup.dpl2", w_oSuivant.Last_Backup_In_Error);
        }

        [Fact]
        public void A_reopened_document_moves_to_the_top_once_and_the_list_keeps_the_last_ten()
        {
            var w_oSettings = new claUserGlobalSettings();
            // Twelve documents p0 to p11 exceed the limit of ten, so p0 and p1 drop out; adding p5
            // again moves it to the top without a second entry.
            for (var i = 0; i < 12; i++)
                w_oSettings.AddDocRecent(Fichier("p" + i + ".dpl2"));
            w_oSettings.AddDocRecent(Fichier("p5.dpl2"));

            Assert.Equal(claUserGlobalSettings.NB_MAX_DOCUMENTS_RECENTS, w_oSettings.NbBasesRecentes);
            Assert.Equal("p5.dpl2", w_oSettings.Dernier_Document_Ouvert().Nom_Courant);
            Assert.Single(w_oSettings.BasesRecentes, d => d.Nom_Courant == "p5.dpl2");
            Assert.Null(w_oSettings.FindDocRecent(Fichier("p0.dpl2")));

            var w_oDoc = Fichier("p5.dpl2");
            // The entry is found and removed from a new claFileInfo built with the same path and
            // name, not from the instance held in the list.
            w_oSettings.RemoveDocRecent(ref w_oDoc);
            Assert.Null(w_oSettings.FindDocRecent(w_oDoc));
        }

        [Fact]
        public void An_unreadable_settings_file_leaves_the_defaults()
        {
            var w_oSettings = new claUserGlobalSettings();
            Directory.CreateDirectory(Path.GetDirectoryName(w_oSettings.Fichier));
            // The text is cut off inside an element, so it cannot be parsed.
            File.WriteAllText(w_oSettings.Fichier, "<UserGlobalSettings><Valeur");

            var w_oRelu = new claUserGlobalSettings();
            // The default for GetDernierPlanningAuDémarrage is true, the opposite of the value the
            // first test stores, and the recent list is empty.
            Assert.True((bool)w_oRelu.Get_Valeur(eUserGlobalSettings.GetDernierPlanningAuDémarrage));
            Assert.Equal(0, w_oRelu.NbBasesRecentes);
        }
    }
}
