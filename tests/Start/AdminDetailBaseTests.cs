/*
 * Runs against a live database server. A helper builds a service planning with the example
 * resources and an administrator user, creates a new database through the master database, creates
 * its structure and saves the planning into it. The test reopens that planning, points the
 * registry's import folder at a temporary folder holding one CSV file, and imports it. It then
 * opens the database administration, finds the session in the session list with one import
 * counted, and shows the administration detail window to check its button images. Dispose drops
 * the database and deletes the folder.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using DirectPlanning;
using DirectPlanning.AppLayer;
using DirectPlanning.DataLayer;
using DirectPlanning.WinLayer;
using Xunit;

namespace Tests.Start
{
    /// <summary>
    /// Un planning d'une base (le serveur PostgreSQL des tests) : l'import y compte dans la session, et
    /// l'administration de la base s'ouvre avec les images de ses boutons et cette session.
    /// </summary>
    [Collection("WinForms")]
    public class AdminDetailBaseTests : IDisposable
    {
        /// <summary>
        /// A unique folder per test class instance keeps runs from sharing import files.
        /// </summary>
        private readonly string _strDossier = Path.Combine(Path.GetTempPath(), "dp-admin-" + Guid.NewGuid().ToString("N"));
        private readonly claBag _oBag = new claBag();
        /// <summary>
        /// The administration object takes the bare machine name, while the file infos carry the
        /// host with an instance suffix.
        /// </summary>
        private readonly string _strServeur = Environment.MachineName;
        /// <summary>
        /// Stays null until the helper has returned, so Dispose drops a database only once the test
        /// has recorded one.
        /// </summary>
        private string _strBase;

        /// <summary>
        /// xUnit builds one instance per test, so this cleanup runs after each test, including
        /// failed ones.
        /// </summary>
        public void Dispose()
        {
            if (_strBase != null)
                new claAppAdminBase(_oBag) { Serveur = _strServeur }.Supprimer_Base(_strBase);
            if (Directory.Exists(_strDossier))
                Directory.Delete(_strDossier, true);
        }

        // Un nouveau planning enregistré dans une nouvelle base, comme le font les assistants de création et d'enregistrement.
        internal static claFileInfo Nouvelle_Base(claBag p_oBag)
        {
            // The planning gets its own new bag, separate from the p_oBag used by the database
            // script.
            var w_oPlanning = new ClaAppPlanning(new claBag(), false);
            w_oPlanning.Nouveau(eTypePlanning.Service);
            Assert.True(w_oPlanning.Creation_Enregistrements_Base());
            // ImportRow copies the example planning's resource rows into this planning's table.
            foreach (DataRow w_oLigne in Tests.Layer.FichierDPTests.Planning_Exemple().dsRessource.RESSOURCE.Rows)
                w_oPlanning.dsRessource.RESSOURCE.ImportRow(w_oLigne);
            // L'administrateur que l'assistant d'enregistrement crée dans une base.
            var w_Admin = w_oPlanning.dsSysUser.SYS_USER.NewSYS_USERRow();
            w_Admin.ID_USER = 0;
            w_Admin.LOGIN = "admin";
            w_Admin.NOM = "Administrateur";
            w_Admin.FLAG_ACTIF = true;
            w_Admin.PRIVILEGES = 31;
            w_Admin.NIVEAU_ACCES_PLANNING = (short)eNiveauAccesUtilisateur.eNivAcces_Administrateur;
            w_oPlanning.dsSysUser.SYS_USER.AddSYS_USERRow(w_Admin);
            w_oPlanning.Recopie_Datasets();
            w_oPlanning.Initialisation_Memoire();

            var w_oScript = new claDataScriptDP(p_oBag);
            w_oScript.setNomUtilisateur("directplanning", "<DB_PASSWORD>");
            // The name of the new database is asked of the server before it is created.
            string w_strBase = w_oScript.Get_Nom_Prochaine_Base(Environment.MachineName);
            var w_oFichier = new claFileInfo { HostName = Environment.MachineName + "\\SQLEXPRESS_VSW", FilePath = "Master" };
            var w_oMaster = new claDataBasePlanning(w_oFichier);
            // Creating a database needs a connection to the master database, so the script borrows
            // that connection first.
            Assert.True(w_oMaster.Open(false), w_oMaster.ErrorMsg);
            w_oScript.DataConnection = w_oMaster.DataConnection;
            // Each assert passes the object's last error as its message, so a failing step reports
            // why it failed.
            Assert.True(w_oScript.Creation_Base(w_strBase), w_oScript.LastError);
            w_oMaster.Close();
            var w_oBase = new claDataBasePlanning(new claFileInfo { HostName = w_oFichier.HostName, FilePath = w_strBase });
            Assert.True(w_oBase.Open(false), w_oBase.ErrorMsg);
            // The script's connection is switched to the new database, so the structure is created
            // there and not in master.
            w_oScript.DataConnection = w_oBase.DataConnection;
            Assert.True(w_oScript.Creation_Structure(false), w_oScript.LastError);
            w_oBase.Close();
            var w_oDestination = new claFileInfo { HostName = w_oFichier.HostName, FilePath = w_strBase };
            // Saving the planning into the empty structure writes its datasets into the new
            // database.
            Assert.True(w_oPlanning.EnregistrerSous(w_oDestination), w_oPlanning.DerniereErreur);
            return new claFileInfo { HostName = w_oFichier.HostName, FilePath = w_strBase };
        }

        [Fact]
        public void An_import_into_a_base_planning_counts_in_its_session_that_the_administration_window_shows_with_its_button_images()
        {
            var w_oFichierBase = Nouvelle_Base(_oBag);
            // Recorded at once, so the database is dropped even if a later assert fails.
            _strBase = w_oFichierBase.FilePath;
            var w_oPlanning = new ClaAppPlanning(new claBag(), false);
            Assert.True(w_oPlanning.Ouvrir(w_oFichierBase, null), w_oPlanning.DerniereErreur);
            Directory.CreateDirectory(_strDossier);
            // The import folder is read from the USER registry chapter, so it must be set before
            // Importer_Nouveaux_Elements runs.
            w_oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.USER, eSousChapitreSysRegistre_General.Import, eCleSysRegistre_Import.RepertoireImport, _strDossier);
            // A single task line, so exactly one creation is expected.
            File.WriteAllText(Path.Combine(_strDossier, "import_1.csv"), "TASK;4;C;OF-301;Tournage;TOUR;;05/03/2024 08:00\n");
            Assert.Equal(1, w_oPlanning.Importer_Nouveaux_Elements().Creations);
            // The session id is read before Fermer, so it can be matched against the
            // administration's session list afterwards.
            int w_IdSession = w_oPlanning.Lock.Id_Session;
            w_oPlanning.Fermer(false);

            var w_oAdmin = new claAppAdminBase(_oBag) { Serveur = _strServeur };
            Assert.True(w_oAdmin.Ouvrir(_strBase), w_oAdmin.ErrorMsg);
            var w_dsSessions = new dsSysSession();
            // The range runs from yesterday to today, so the session just opened falls inside it.
            w_oAdmin.Fill_Liste_Session(w_dsSessions, 0, DateTime.Today.AddDays(-1), DateTime.Today);
            var w_Session = w_dsSessions.SYS_SESSION.Cast<dsSysSession.SYS_SESSIONRow>().Single(r => r.ID_SESSION == w_IdSession);
            Assert.Equal(1, w_Session.NB_IMPORTS);
            Assert.Contains("Fin de l'import", w_Session.MEMO_SESSION);

            using (var w_frm = new frmAdminDetailBase(_oBag))
            {
                Assert.True(w_frm.Formulaire_Configurer(w_oAdmin, false));
                w_frm.Show();
                // Three images of 16 by 16 pixels, and the session bar uses this same image list.
                Assert.Equal(3, w_frm.ListImage_boutons.Images.Count);
                Assert.Equal(new System.Drawing.Size(16, 16), w_frm.ListImage_boutons.Images[1].Size);
                Assert.Same(w_frm.ListImage_boutons, w_frm.bar_Session.ImageList);
            }
        }
    }
}
