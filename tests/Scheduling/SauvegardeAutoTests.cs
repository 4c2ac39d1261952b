/*
 * Tests the two kinds of backup copy. The first is the periodic autosave of a database planning
 * left unsaved in the main window. The second is the copy written on an exit in error, which the
 * next start offers to reopen. The constructor points XDG_CONFIG_HOME at a temporary folder, so
 * settings and backups land there. Dispose restores the variable, deletes the folder and drops any
 * database created by Planning_Base. The autosave test moves the last-save dates back by
 * reflection, then pumps messages until a copy appears. The error test performs the error
 * handler's steps itself, then starts again with a fresh claBag.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DirectPlanning;
using DirectPlanning.AppLayer;
using DirectPlanning.DataLayer;
using DirectPlanning.WinLayer;
using Tests.Start;
using Xunit;

namespace Tests.Scheduling
{
    /// <summary>
    /// Les copies de secours : l'enregistrement automatique (claTraitement) d'un planning de base ouvert en
    /// modification dans la fenêtre principale, et la copie qu'écrit la sortie en erreur (claWinMain.OnApplicationError,
    /// qui finit par Environment.Exit : ses étapes sont faites ici comme il les fait), proposée au démarrage suivant.
    /// </summary>
    public class SauvegardeAutoTests : IDisposable
    {
        /// <summary>
        /// The previous value is kept so that Dispose can put it back.
        /// </summary>
        private readonly string _strAncien = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
        private readonly string _strDossier = Path.Combine(Path.GetTempPath(), "dp-backup-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Set by Planning_Base. When it is not null, Dispose drops that database from this
        /// machine's server.
        /// </summary>
        private string _strBase;

        public SauvegardeAutoTests()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _strDossier);
            Directory.CreateDirectory(_strDossier);
        }

        public void Dispose()
        {
            if (_strBase != null)
                new claAppAdminBase(new claBag()) { Serveur = Environment.MachineName }.Supprimer_Base(_strBase);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _strAncien);
            if (Directory.Exists(_strDossier))
                Directory.Delete(_strDossier, true);
        }

        /// <summary>Un planning d'une machine enregistré dans une nouvelle base du serveur, comme le fait l'assistant.</summary>
        private claFileInfo Planning_Base()
        {
            // Builds a scheduling planning with one resource, M1. Its description, "Atelier de
            // montage", later prefixes the autosave file name.
            var w_oPlanning = new ClaAppPlanning(new claBag(), false);
            w_oPlanning.Nouveau(eTypePlanning.eOrdonnancement);
            w_oPlanning.Creation_Enregistrements_Base();
            w_oPlanning.dsRessource.RESSOURCE.Rows.Add(w_oPlanning.dsRessource.RESSOURCE.NewRow().Remplir(("COD_RESSOURCE", "M1"), ("LIB_RESSOURCE", "Machine M1")));
            w_oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.Information, eSousChapitreSysRegistre_Information.Base, eCleSysRegistre_Information_Base.Description, "Atelier de montage");
            var w_oScript = new claDataScriptDP(w_oPlanning.Bag);
            w_oScript.setNomUtilisateur("directplanning", "<DB_PASSWORD>");
            // Asks the server for the next free database name, and keeps it for the name check and
            // for Dispose.
            _strBase = w_oScript.Get_Nom_Prochaine_Base(Environment.MachineName);
            var w_oFichier = new claFileInfo { HostName = Environment.MachineName + "\\SQLEXPRESS_VSW", FilePath = "Master" };
            // Runs in two passes. The first connects to Master and creates the database. The
            // second connects to the new database and creates its structure, which only works once
            // the first pass has created it.
            foreach (var w_strBase in new[] { "Master", _strBase })
            {
                w_oFichier.FilePath = w_strBase;
                var w_oBase = new claDataBasePlanning(w_oFichier);
                Assert.True(w_oBase.Open(false), w_oBase.ErrorMsg);
                w_oScript.DataConnection = w_oBase.DataConnection;
                Assert.True(w_strBase == "Master" ? w_oScript.Creation_Base(_strBase) : w_oScript.Creation_Structure(false), w_oScript.LastError);
                w_oBase.Close();
            }
            // After the loop, w_oFichier points at the new database, so the planning is saved
            // there.
            Assert.True(w_oPlanning.EnregistrerSous(w_oFichier), w_oPlanning.DerniereErreur);
            w_oPlanning.Fermer(false);
            // Returns a fresh descriptor of that database for opening from the main window.
            return new claFileInfo { HostName = w_oFichier.HostName, FilePath = _strBase };
        }

        [Fact]
        public void A_base_planning_left_an_hour_without_saving_is_autosaved_to_the_backup_folder()
        {
            var w_oBase = Planning_Base();
            frmMain w_frm = FenetrePrincipaleTests.Demarrer(new claBag());
            try
            {
                // Answers OK to the dialog shown while the database planning opens from the recent
                // documents.
                Tests.Gantt.GanttEcranTests.Repondre(DialogResult.OK, () => w_frm.Fichier_Ouvrir_DocumentRecent(w_oBase));
                Assert.Equal(eModeSaisie.Modification, w_frm.Planning.ModeSaisie);
                // Une heure passée depuis l'ouverture, sans enregistrement.
                typeof(ClaAppPlanning).GetProperty("DateDerniereSauvegarde").SetValue(w_frm.Planning, DateTime.Now.AddHours(-2));
                var w_oTraitement = typeof(frmMain).GetField("_claTraitement", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(w_frm);
                // The private timer inside claTraitement is moved back two hours as well, so that
                // the autosave is due on its next check.
                typeof(claTraitement).GetField("_f_ProcessusTraitement_Epurations_dteDerniereSauvegardeLocale", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(w_oTraitement, DateTime.Now.AddHours(-2));

                string w_strDossierBackup = Path.Combine(_strDossier, "Sample Vendor", "DirectPlanning 4", "Backup");
                // Bounds the wait below to 60 seconds.
                var w_Chrono = Stopwatch.StartNew();
                // Une erreur de l'enregistrement s'afficherait dans une boîte : elle est fermée, et le test échoue.
                var w_lstBoites = FenetrePrincipaleTests.Fenetres(f => f.Close(), () =>
                {
                    // Pumps messages with DoEvents until an autosave file exists or time runs out.
                    // Fenetres closes every window opened meanwhile and returns the windows it
                    // closed.
                    while (!(Directory.Exists(w_strDossierBackup) && Directory.GetFiles(w_strDossierBackup, "*.autosave.dpl2").Length > 0) && w_Chrono.Elapsed < TimeSpan.FromSeconds(60))
                        Application.DoEvents();
                });
                Assert.Empty(w_lstBoites);
                // Exactly one autosave copy must exist.
                string w_strCopie = Assert.Single(Directory.GetFiles(w_strDossierBackup, "*.autosave.dpl2"));
                // Son nom : la description du planning, puis le nom de sa base où « directplanning » devient « . » ; son titre et sa version, ceux du planning.
                Assert.Equal("Atelier de montage" + w_oBase.FilePath.Replace("directplanning", ".") + ".autosave.dpl2", Path.GetFileName(w_strCopie));
                // Reads the copy's header, whose title and base version must match the description
                // and claGlobalInfo.VersionBase.
                var w_oEntete = new claFichierDP(new ClaAppPlanning(new claBag(), false), true);
                Assert.True(w_oEntete.Chargement(w_strCopie), w_oEntete.Message_Erreur);
                Assert.Equal(("Atelier de montage", claGlobalInfo.VersionBase), (w_oEntete.Titre_Document, w_oEntete.Version_Base));

                var w_oCopie = new ClaAppPlanning(new claBag(), false);
                // Opening the copy as a file gives back the single resource M1.
                Assert.True(w_oCopie.Ouvrir(new claFileInfo { Est_Fichier = true, FilePath = w_strCopie }, null), w_oCopie.DerniereErreur);
                Assert.Equal(new[] { "M1" }, w_oCopie.dsRessource.RESSOURCE.Rows.Cast<System.Data.DataRow>().Select(r => (string)r["COD_RESSOURCE"]));
                w_oCopie.Fermer(false);
            }
            finally
            {
                FenetrePrincipaleTests.Fermer(w_frm);
            }
        }

        [Fact]
        public void After_an_exit_in_error_the_next_start_opens_the_backup_it_wrote()
        {
            // Opens a sample planning, using the temporary folder.
            frmMain w_frm = Tests.Gantt.GanttTestHelper.Ouvrir_Planning(_strDossier);
            claBag w_oBag = w_frm.Bag;
            // Les étapes de OnApplicationError : la copie, la fermeture forcée, l'état noté pour le démarrage suivant.
            string w_strCopie = w_frm.Planning.Enregistrer_BackupErreur();
            Assert.True(File.Exists(w_strCopie));
            // Forced close of the planning, the step the error handler performs after writing the
            // copy.
            w_frm.Planning_Fermer(true, true);
            w_oBag.UserGlobalSettings.Last_Exit_In_Error = true;
            w_oBag.UserGlobalSettings.Last_Backup_In_Error = w_strCopie;
            // Saving writes the settings under the temporary configuration folder, where a new
            // claBag reads them.
            w_oBag.UserGlobalSettings.Save();
            Tests.Gantt.GanttTestHelper.Fermer(w_frm);

            // Le démarrage suivant (Main) : les réglages lus disent la sortie en erreur et sa copie, que « Oui » ouvre.
            var w_oSuivant = new claBag();
            Assert.True(w_oSuivant.UserGlobalSettings.Last_Exit_In_Error);
            var w_Fichier = new claFileInfo { FilePath = w_oSuivant.UserGlobalSettings.Last_Backup_In_Error, Est_Fichier = true };
            w_frm = FenetrePrincipaleTests.Demarrer(w_oSuivant);
            try
            {
                Tests.Gantt.GanttEcranTests.Repondre(DialogResult.OK, () => w_frm.Fichier_Ouvrir_DocumentRecent(w_Fichier));
                // The planning now open is the backup copy itself.
                Assert.Equal(w_strCopie, w_frm.Planning.FileInfo.FilePath);
                // The copy carries the sample's tasks: two on M1 and two on M2, sorted for
                // comparison.
                Assert.Equal(new[] { "M1", "M1", "M2", "M2" }, w_frm.Planning.dsTache.TACHE.Select(t => t.COD_RESSOURCE).OrderBy(c => c));
            }
            finally
            {
                FenetrePrincipaleTests.Fermer(w_frm);
            }
        }
    }
}
