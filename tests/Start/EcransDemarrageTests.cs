/*
 * Tests the start-up windows: the recent documents list, the planning properties, the purge, and
 * the error window with and without an exception. Because xUnit creates one instance per test, the
 * constructor and Dispose wrap every test, so the settings and journal the windows write go to a
 * fresh folder. Each test builds its data, configures the form, clicks OK through the helper, then
 * checks the form's state and the planning's data.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DirectPlanning;
using DirectPlanning.AppLayer;
using DirectPlanning.WinLayer;
using Tests.WinLayer;
using Xunit;

namespace Tests.Start
{
    /// <summary>
    /// Les écrans que la fenêtre principale ouvre : documents récents, propriétés et épuration du
    /// planning, fenêtre d'erreur. Le dossier des données d'application (XDG_CONFIG_HOME sous Mono)
    /// pointe sur un dossier temporaire le temps de chaque test.
    /// </summary>
    public class EcransDemarrageTests : IDisposable
    {
        /// <summary>
        /// Field initialisers run before the constructor body, so this keeps the value that was in
        /// place before the redirect.
        /// </summary>
        private readonly string _strAncien = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
        private readonly string _strDossier = Path.Combine(Path.GetTempPath(), "dp-start-" + Guid.NewGuid().ToString("N"));

        public EcransDemarrageTests()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _strDossier);
        }

        public void Dispose()
        {
            // Restoring null deletes the variable, which returns the process to the state it had
            // when the variable was unset.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _strAncien);
            if (Directory.Exists(_strDossier))
                Directory.Delete(_strDossier, true);
        }

        [Fact]
        public void The_recent_documents_are_listed_newest_first_and_the_chosen_one_is_given_back()
        {
            var w_oBag = new claBag();
            Directory.CreateDirectory(_strDossier);
            var w_strExistant = Path.Combine(_strDossier, "atelier.dpl2");
            // Only this file exists; the first entry's file is never created, so it is listed
            // greyed.
            File.WriteAllText(w_strExistant, "");
            // Entries are added oldest first and the list shows them newest first. The entry
            // without a current name is shown under its file name without extension.
            w_oBag.UserGlobalSettings.AddDocRecent(new claFileInfo { Est_Fichier = true, FilePath = Path.Combine(_strDossier, "disparu.dpl2") });
            w_oBag.UserGlobalSettings.AddDocRecent(new claFileInfo { Est_Fichier = false, HostName = "poste\\SQLEXPRESS_VSW", DataBaseName = "directplanning3", Nom_Courant = "Usine" });
            w_oBag.UserGlobalSettings.AddDocRecent(new claFileInfo { Est_Fichier = true, FilePath = w_strExistant, Nom_Courant = "Atelier" });

            using (var w_frm = new frmFichiersRecents(ref w_oBag))
            {
                w_frm.Formulaire_Configurer();
                // Mono ne compte la sélection d'une liste qu'une fois son handle créé, comme à l'affichage.
                Assert.NotEqual(IntPtr.Zero, w_frm.lvw_Documents.Handle);
                var w_Lignes = w_frm.lvw_Documents.Items.Cast<ListViewItem>().ToList();
                Assert.Equal(new[] { "Atelier", "Usine", "disparu" }, w_Lignes.Select(l => l.Text));
                // A database entry shows host and database name, joined by a backslash, in its
                // second column.
                Assert.Equal("poste\\SQLEXPRESS_VSW\\directplanning3", w_Lignes[1].SubItems[1].Text);
                Assert.Equal(System.Drawing.SystemColors.GrayText, w_Lignes[2].ForeColor);
                // Before any selection, the chosen file is the newest recent entry.
                Assert.Same(w_oBag.UserGlobalSettings.BasesRecentes[0], w_frm.Fichier);

                // The first row is deselected so that the only selection is the database entry,
                // which OK must give back.
                w_Lignes[1].Selected = true;
                w_Lignes[0].Selected = false;
                WinLayerTestHelper.Cliquer(w_frm.btn_OK);
                Assert.Equal(DialogResult.OK, w_frm.DialogResult);
                Assert.Equal("directplanning3", w_frm.Fichier.DataBaseName);
            }
        }

        [Fact]
        public void The_properties_show_the_planning_and_write_a_changed_title_to_its_registry()
        {
            var w_oPlanning = Tests.Layer.FichierDPTests.Planning_Exemple();
            // Modification mode makes the title editable; the consultation run at the end checks
            // that it becomes read-only.
            w_oPlanning.ModeSaisie = eModeSaisie.Modification;
            w_oPlanning.FileInfo = new claFileInfo { Est_Fichier = true, FilePath = "/plannings/atelier.dpl2" };
            using (var w_frm = new frmInformationsPlanning(w_oPlanning.Bag, w_oPlanning))
            {
                w_frm.Formulaire_Configurer();
                Assert.Equal("Atelier d'usinage", w_frm.txt_Titre.Text);
                Assert.Contains("/plannings/atelier.dpl2", w_frm.lbl_Document.Text);
                // The example planning has three tasks and two resources, shown after a colon in
                // the labels.
                Assert.EndsWith(": 3", w_frm.lbl_Taches.Text);
                Assert.EndsWith(": 2", w_frm.lbl_Ressources.Text);

                w_frm.txt_Titre.Text = "Atelier de tournage";
                WinLayerTestHelper.Cliquer(w_frm.btn_OK);
            }
            // OK writes the changed title both to the registry description and to the file info's
            // current name.
            Assert.Equal("Atelier de tournage", w_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.Information, eSousChapitreSysRegistre_Information.Base, eCleSysRegistre_Information_Base.Description));
            Assert.Equal("Atelier de tournage", w_oPlanning.FileInfo.Nom_Courant);

            w_oPlanning.ModeSaisie = eModeSaisie.Consultation;
            using (var w_frm = new frmInformationsPlanning(w_oPlanning.Bag, w_oPlanning))
            {
                w_frm.Formulaire_Configurer();
                Assert.True(w_frm.txt_Titre.ReadOnly);
            }
        }

        [Fact]
        public void The_purge_removes_the_tasks_finished_before_the_date_with_their_links_and_the_old_calendar_weeks()
        {
            var w_oPlanning = Tests.Layer.FichierDPTests.Planning_Exemple();
            var w_oTaches = w_oPlanning.dsTache.TACHE;
            ((dsTache1.TACHERow)w_oTaches.Rows[0]).FLAG_TACHE_TERMINEE = true;
            ((dsTache1.TACHERow)w_oTaches.Rows[1]).FLAG_TACHE_TERMINEE = true;
            ((dsTache1.TACHERow)w_oTaches.Rows[1]).DATE_FIN_TACHE = new DateTime(2024, 6, 1);
            // This link starts at task 1, which the purge removes, so the link must go as well.
            var w_oLien = w_oPlanning.dsLien.LIEN.NewRow();
            w_oLien["ID_TACHE_SOURCE"] = 1L;
            w_oLien["ID_TACHE_DESTINATION"] = 3L;
            w_oPlanning.dsLien.LIEN.Rows.Add(w_oLien);
            // Two consecutive weeks: the first ends before the limit date and is purged; the
            // second contains the limit date and is kept.
            foreach (var w_dteSemaine in new[] { new DateTime(2024, 4, 22), new DateTime(2024, 4, 29) })
            {
                var w_oSemaine = w_oPlanning.dsCalendrier.CALENDRIER_SEMAINE.NewRow();
                w_oSemaine["COD_CALENDRIER"] = "STD";
                w_oSemaine["DATE_DEBUT_SEMAINE"] = w_dteSemaine;
                w_oPlanning.dsCalendrier.CALENDRIER_SEMAINE.Rows.Add(w_oSemaine);
            }
            // Committing first makes the rows unchanged, so the purge works on data as if it had
            // just been loaded.
            w_oPlanning.dsTache.AcceptChanges();
            w_oPlanning.dsLien.AcceptChanges();
            w_oPlanning.dsCalendrier.AcceptChanges();

            using (var w_frm = new frmEpurerPlanning(w_oPlanning.Bag, w_oPlanning))
            {
                w_frm.Formulaire_Configurer();
                w_frm.chk_Calendriers.Checked = true;
                // Only task 1 is finished before this limit. The other finished task ends after
                // it, and task 3 is not finished, so both stay.
                w_frm.Date_Limite = new DateTime(2024, 5, 1);
                WinLayerTestHelper.Cliquer(w_frm.btn_OK);
                Assert.True(w_frm.Actualiser_Planning);
                Assert.True(w_frm.Epuration_Calendriers);
            }
            // Select with an empty filter and ID_TACHE as the sort returns the remaining tasks in
            // id order.
            Assert.Equal(new[] { 2L, 3L }, w_oTaches.Select("", "ID_TACHE").Select(r => (long)r["ID_TACHE"]));
            Assert.Empty(w_oPlanning.dsLien.LIEN.Select());
            Assert.Equal(new DateTime(2024, 4, 29), (DateTime)w_oPlanning.dsCalendrier.CALENDRIER_SEMAINE.Select().Single()["DATE_DEBUT_SEMAINE"]);
        }

        [Fact]
        public void The_error_window_shows_the_exception_message_and_writes_the_journal()
        {
            var w_oBag = new claBag();
            Exception w_Erreur;
            try
            {
                // Thrown and caught so the exception carries a stack trace and an inner exception,
                // as a real one would.
                throw new InvalidOperationException("La tâche 12 n'a pas de ressource.", new IOException("disque plein"));
            }
            catch (Exception ex)
            {
                w_Erreur = ex;
            }
            var w_strJoint = Path.Combine(_strDossier, "backup.dpl2");
            Directory.CreateDirectory(_strDossier);
            File.WriteAllText(w_strJoint, "");
            using (var w_frm = new frmErreur(w_oBag))
            {
                w_frm.AppName = "DirectPlanning";
                w_frm.SupportEmail = "support@vendor.example";
                w_frm.Formulaire_Configurer(w_Erreur, "Ouverture du planning");
                w_frm.AddFile(w_strJoint);
                // This file does not exist, so Fichiers lists only the joined backup.
                w_frm.AddFile(Path.Combine(_strDossier, "absent.dpl2"));

                Assert.Equal("La tâche 12 n'a pas de ressource.", w_frm.lbl_Message.Text);
                Assert.Contains("disque plein", w_frm.txt_Detail.Text);
                Assert.Contains("Ouverture du planning", w_frm.txt_Detail.Text);
                Assert.Equal(new[] { w_strJoint }, w_frm.Fichiers);
                Assert.Contains("support@vendor.example", w_frm.lbl_Support.Text);
            }
            // The journal is read after the window is disposed and must hold the message, the
            // inner message and the joined file path.
            string w_strJournal = File.ReadAllText(w_oBag.Fichier_Journal);
            Assert.Contains("[Erreur] La tâche 12 n'a pas de ressource.", w_strJournal);
            Assert.Contains("disque plein", w_strJournal);
            Assert.Contains(w_strJoint, w_strJournal);
        }

        [Fact]
        public void An_error_without_exception_offers_the_buttons_asked_for()
        {
            using (var w_frm = new frmErreur(new claBag()))
            {
                // Without an exception, the caption joins the application name and version to the
                // given title.
                w_frm.Formulaire_Configurer("Le fichier est verrouillé.", "Ouverture", MessageBoxIcon.Error, MessageBoxButtons.YesNo);
                Assert.Equal("DirectPlanning 4 : Ouverture", w_frm.Text);
                // The panel holds the buttons in reverse order, so they are reversed to read Yes
                // then No.
                var w_Boutons = w_frm.pnl_Boutons.Controls.Cast<Button>().Reverse().ToList();
                Assert.Equal(new[] { DialogResult.Yes, DialogResult.No }, w_Boutons.Select(b => b.DialogResult).ToArray());
            }
        }
    }
}
