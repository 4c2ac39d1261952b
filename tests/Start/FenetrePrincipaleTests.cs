/*
 * Drives the main window end to end. Each test first gets its own temporary folder through
 * XDG_CONFIG_HOME, then builds the window with Demarrer and closes it with Fermer. Plannings are
 * built without the window by Planning_Fichier, saved into that folder, added to the recent
 * documents, and then opened through the window's recent-document path. While a command runs,
 * Fenetres polls with a timer for the modal dialogs it raises and hands each to a callback, so a
 * blocking ShowDialog cannot stall the test. Appeler and Gantt reach private members by
 * reflection.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DirectPlanning;
using DirectPlanning.AppLayer;
using DirectPlanning.WinLayer;
using Xunit;

namespace Tests.Start
{
    /// <summary>
    /// La fenêtre principale telle que Main la bâtit après le contrôle de licence : claBag,
    /// claWinMain (Initialiser_Application), frmMain (Formulaire_Initialiser, Show). Le dossier des
    /// données d'application (XDG_CONFIG_HOME sous Mono) pointe sur un dossier temporaire.
    /// </summary>
    internal static class Lignes
    {
        /// <summary>
        /// Writes each (column, value) pair in the given order and returns the same row, so a
        /// NewRow() can be filled and passed to Rows.Add in one expression. If a column name
        /// appears twice, the later pair wins. An unknown column name makes the DataRow indexer
        /// throw.
        /// </summary>
        internal static System.Data.DataRow Remplir(this System.Data.DataRow p_Row, params (string, object)[] p_Valeurs)
        {
            foreach (var (w_strColonne, w_Valeur) in p_Valeurs)
                p_Row[w_strColonne] = w_Valeur;
            return p_Row;
        }
    }

    public class FenetrePrincipaleTests : IDisposable
    {
        /// <summary>
        /// Field initializers run before the constructor body, so the previous value is read before
        /// the variable is overwritten. Dispose puts this value back. xUnit builds a new instance
        /// for each test, so every test sees its own value and folder.
        /// </summary>
        private readonly string _strAncien = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
        /// <summary>
        /// The GUID in "N" form (32 hex digits, no dashes) gives every test instance a folder name
        /// no other run shares.
        /// </summary>
        private readonly string _strDossier = Path.Combine(Path.GetTempPath(), "dp-main-" + Guid.NewGuid().ToString("N"));

        public FenetrePrincipaleTests()
        {
            // The variable is set in the constructor, which runs before the test body, so every
            // claBag created in a test already sees the temporary folder.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _strDossier);
            Directory.CreateDirectory(_strDossier);
        }

        public void Dispose()
        {
            // Restoring a null value removes the variable again. The recursive delete then also
            // removes the saved plannings and settings the test wrote.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _strAncien);
            if (Directory.Exists(_strDossier))
                Directory.Delete(_strDossier, true);
        }

        /// <summary>Ce que Main fait après « Licence initialisée » et son contrôle, jusqu'à l'affichage de frmMain.</summary>
        internal static frmMain Demarrer(claBag p_oBag)
        {
            var w_WinMain = new claWinMain(p_oBag);
            // Initialiser_Application must succeed before the form is built, because the form
            // receives this claWinMain through WinMain.
            Assert.True(w_WinMain.Initialiser_Application());
            // Les notes de mise à jour, qui s'ouvrent au premier affichage d'une version, sont déjà vues.
            p_oBag.UserGlobalSettings.Dernier_Affichage_Nouveautees = new Version(9999, 0);
            var w_frmMain = new frmMain(p_oBag);
            w_frmMain.WinMain = w_WinMain;
            // The form stays hidden while Formulaire_Initialiser runs. It is registered in
            // Progression and only then shown, in the same order as the startup sequence.
            w_frmMain.Hide();
            w_frmMain.Formulaire_Initialiser();
            p_oBag.Progression.Formulaire_Principal = w_frmMain;
            w_frmMain.Show();
            // Pumps the pending messages so that the Load and Shown handlers have run before the
            // caller inspects the form.
            Application.DoEvents();
            return w_frmMain;
        }

        [Fact]
        public void The_main_window_opens_with_its_ribbon_tabs()
        {
            var w_oBag = new claBag();
            frmMain w_frm = Demarrer(w_oBag);
            try
            {
                Assert.True(w_frm.Visible);
                var w_Onglets = w_frm.ribMain.Tabs.Cast<RibbonTab>().Where(t => t.Visible).Select(t => t.Text).ToList();
                // Only the first three visible tabs are compared, so any visible tabs after them
                // do not fail this test.
                Assert.Equal(new[] { "Accueil", "Edition", "Affichage" }, w_Onglets.Take(3));
            }
            finally
            {
                Fermer(w_frm);
            }
        }

        [Fact]
        public void At_1366_pixels_each_ribbon_tab_lies_in_the_window_and_opens_with_a_click_after_the_quick_access_icons()
        {
            using (var w_oTest = new Tests.Gantt.GanttTestHelper())
            {
                frmMain w_frm = w_oTest.Main;
                w_frm.WindowState = FormWindowState.Normal;
                w_frm.Bounds = new System.Drawing.Rectangle(0, 0, 1366, 768);
                Application.DoEvents();
                // A local function, so the row of controls is searched again on each call instead
                // of being held. Single also makes the test fail unless exactly one child of the
                // ribbon is docked at the top.
                Control Rangee() => w_frm.ribMain.Controls.Cast<Control>().Single(c => c.Dock == DockStyle.Top);
                // The first control of each flow panel in that row is taken as one quick access
                // icon. Ten are expected, each between 16 and 32 pixels wide.
                var w_Rapides = Rangee().Controls.OfType<FlowLayoutPanel>().Select(p => p.Controls[0]).ToList();
                Assert.Equal(10, w_Rapides.Count);
                Assert.All(w_Rapides, b => Assert.InRange(b.Width, 16, 32));
                var w_Onglets = w_frm.ribMain.Tabs.Cast<RibbonTab>().Where(t => t.Visible).ToList();
                // The "?" tab is the last and rightmost one, so requiring it guards against the
                // loop passing on a shortened list of tabs.
                Assert.Contains(w_Onglets, t => t.Text == "?");
                foreach (RibbonTab w_Onglet in w_Onglets)
                {
                    Button w_Bouton = Rangee().Controls.OfType<Button>().Single(b => b.Text == w_Onglet.Text);
                    // Converts the button's bounds to screen coordinates and back into the form's
                    // client coordinates, so the offsets of every nested container cancel out. The
                    // failure message gives the tab text and the rectangle found.
                    var w_Place = w_frm.RectangleToClient(w_Bouton.RectangleToScreen(w_Bouton.ClientRectangle));
                    Assert.True(w_frm.ClientRectangle.Contains(w_Place), w_Onglet.Text + " " + w_Place);
                    // The click lands at the centre of the button, e.g. (30, 10) for a 60×20
                    // button. The next assertion checks that this click, and not a direct property
                    // change, made the tab active.
                    Tests.Controls.ControlTestHelper.Clic(w_Bouton, new System.Drawing.Point(w_Bouton.Width / 2, w_Bouton.Height / 2));
                    Application.DoEvents();
                    Assert.Same(w_Onglet, w_frm.ribMain.ActiveTab);
                }
            }
        }

        /// <summary>Un planning fait par la couche (comme l'assistant de création), enregistré dans un fichier.</summary>
        private string Planning_Fichier(claBag p_oBag)
        {
            // The planning is built by the application layer with no window attached, so the
            // window tests can open an existing file instead of going through a wizard.
            var w_oPlanning = new ClaAppPlanning(p_oBag, false);
            w_oPlanning.Nouveau(eTypePlanning.eOrdonnancement);
            w_oPlanning.Creation_Enregistrements_Base();
            w_oPlanning.Creation_Enregistrement_base_calendriers();
            // Resource M1 is the one that the tasks added later in the Gantt test are assigned to.
            var w_Ressource = w_oPlanning.dsRessource.RESSOURCE.NewRow();
            w_Ressource["COD_RESSOURCE"] = "M1";
            w_Ressource["LIB_RESSOURCE"] = "Machine M1";
            w_oPlanning.dsRessource.RESSOURCE.Rows.Add(w_Ressource);
            // Une opération, un élément technique, une entité et une donnée de référence configurés.
            w_oPlanning.dsActivite.ACTIVITE.Rows.Add(w_oPlanning.dsActivite.ACTIVITE.NewRow().Remplir(("COD_ACTIVITE", "OP1"), ("LIB_ACTIVITE", "Tournage")));
            // The labels "Outil", "Client" and "Couleur" set here come back later in the list
            // titles that the data-tab test expects.
            w_oPlanning.dsConfigElementTechnique.CONFIG_ELEMENT_TECHNIQUE.Rows.Add(w_oPlanning.dsConfigElementTechnique.CONFIG_ELEMENT_TECHNIQUE.NewRow().Remplir(("NUM_ELEMENT_TECHNIQUE", (short)1), ("LABEL_ELEMENT_TECHNIQUE", "Outil")));
            w_oPlanning.dsConfigEntite.CONFIG_ENTITE.Rows.Add(w_oPlanning.dsConfigEntite.CONFIG_ENTITE.NewRow().Remplir(("NUM_ENTITE", (short)1), ("LABEL_ENTITE", "Client")));
            w_oPlanning.dsDonneesReference.CONFIG_DONNEE_REF.Rows.Add(w_oPlanning.dsDonneesReference.CONFIG_DONNEE_REF.NewRow().Remplir(("NUM_DONNEE_REF", (short)1), ("LABEL_DONNEE_REF", "Couleur"), ("ORDRE", (short)1)));
            string w_strFichier = Path.Combine(_strDossier, "atelier.dpl2");
            // If the save fails, DerniereErreur becomes the assertion message, so the cause shows
            // in the test output.
            Assert.True(w_oPlanning.EnregistrerSous(new claFileInfo { Est_Fichier = true, FilePath = w_strFichier, Nom_Courant = "Atelier" }), w_oPlanning.DerniereErreur);
            // L'assistant de création met le nouveau planning dans les documents récents.
            p_oBag.UserGlobalSettings.AddDocRecent(w_oPlanning.FileInfo);
            return w_strFichier;
        }

        /// <summary>Lance p_Action ; chaque fenêtre modale qu'elle ouvre est passée à p_Reponse. Rend leurs types.</summary>
        internal static System.Collections.Generic.List<Type> Fenetres(Action<Form> p_Reponse, Action p_Action)
        {
            var w_lstTypes = new System.Collections.Generic.List<Type>();
            // Snapshot of the windows open before the action. Only windows missing from it are
            // handled.
            var w_Avant = FenetresDuTestAttribute.Ouvertes();
            // A WinForms timer also fires inside the message loop of a modal ShowDialog. That lets
            // the tick handler answer dialogs while p_Action is still blocked waiting on them. It
            // polls every 50 ms.
            using (var w_Timer = new Timer { Interval = 50 })
            {
                w_Timer.Tick += (s, e) =>
                {
                    // ToList fixes the set of new windows before any callback runs, because
                    // p_Reponse may close windows and change the collection being read.
                    foreach (Form w_Fenetre in FenetresDuTestAttribute.Ouvertes().Where(f => !w_Avant.Contains(f) && f.Modal && f.Visible).ToList())
                    {
                        // Added to the snapshot at once, so a window that is still visible on the
                        // next tick is not answered twice.
                        w_Avant.Add(w_Fenetre);
                        // Types are kept in the order found. A window type opened twice is listed
                        // twice.
                        w_lstTypes.Add(w_Fenetre.GetType());
                        p_Reponse(w_Fenetre);
                    }
                };
                w_Timer.Start();
                p_Action();
            }
            return w_lstTypes;
        }

        /// <summary>Ferme la fenêtre principale sans enregistrer le planning ouvert.</summary>
        internal static void Fermer(frmMain p_frm)
        {
            // The No answer leaves a modified planning unsaved. The closing test checks this by
            // comparing the file's bytes before and after.
            Tests.Gantt.GanttEcranTests.Repondre(DialogResult.No, () => p_frm.Close());
            p_frm.Dispose();
        }

        private static object Appeler(frmMain p_frm, string p_strMethode, params object[] p_Arguments)
        {
            // Finds the method by name only, public or private. A missing name gives null and a
            // NullReferenceException, and overloads give an AmbiguousMatchException. An exception
            // thrown by the method itself arrives wrapped in a TargetInvocationException.
            return typeof(frmMain).GetMethod(p_strMethode, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public).Invoke(p_frm, p_Arguments);
        }

        internal static global::VelneTro.frmGanttXGantt Gantt(frmMain p_frm)
        {
            // Reads the private _frmGantt field. It is null while no Gantt is open, which is why
            // the test asserts it is not null after opening.
            return (global::VelneTro.frmGanttXGantt)typeof(frmMain).GetField("_frmGantt", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(p_frm);
        }

        [Fact]
        public void A_planning_saved_with_its_new_tasks_and_reopened_through_the_recent_files_shows_the_same_tasks_in_the_gantt()
        {
            var w_oBag = new claBag();
            string w_strFichier = Planning_Fichier(w_oBag);
            frmMain w_frm = Demarrer(w_oBag);
            try
            {
                var w_Fichier = new claFileInfo { Est_Fichier = true, FilePath = w_strFichier, Nom_Courant = "Atelier" };
                // Sans licence, le planning s'ouvre après le message qui le dit.
                Tests.Gantt.GanttEcranTests.Repondre(DialogResult.OK, () => w_frm.Fichier_Ouvrir_DocumentRecent(w_Fichier));
                Assert.NotNull(w_frm.Planning);
                Assert.NotNull(Gantt(w_frm));

                foreach (long w_Id in new long[] { 1, 2 })
                {
                    // Fixed identifiers 1 and 2, so that after reopening the test can look for
                    // nodes "1" and "2" and compare the sorted ID list.
                    var w_Tache = w_frm.Planning.dsTache.TACHE.InitNewRow(w_Id);
                    w_Tache.LIB_TACHE = "Tâche " + w_Id;
                    w_Tache.COD_RESSOURCE = "M1";
                    // The start hour is 6 + 2 × id: task 1 runs 08:00–10:00 and task 2 runs
                    // 10:00–12:00 on 4 March. The two tasks on M1 follow each other without
                    // overlapping, and the 120-minute planned duration matches the two hours.
                    w_Tache.DATE_DEBUT_TACHE = new DateTime(2024, 3, 4, 6 + 2 * (int)w_Id, 0, 0);
                    w_Tache.DATE_FIN_TACHE = w_Tache.DATE_DEBUT_TACHE.AddHours(2);
                    w_Tache.DUREE_TACHE_PLANIFIEE = 120;
                    w_frm.Planning.dsTache.TACHE.AddTACHERow(w_Tache);
                }
                // Saving goes through the window's own private action. HasChanges(false) being
                // false afterwards shows that every change was written.
                Appeler(w_frm, "Action_Sauvegarder");
                Assert.False(w_frm.Planning.HasChanges(false));
                Assert.True(w_frm.Planning_Fermer(true, false));

                // Rouvert par les documents récents, le planning montre ses deux tâches dans le Gantt, dans son mode d'affichage,
                // sans autre message que celui de la licence (pas d'avertissement de couleur).
                var w_lstTitres = new System.Collections.Generic.List<string>();
                // In the recent-files dialog the first entry is chosen and confirmed. Every other
                // modal window has its title recorded and is accepted with OK.
                Fenetres(f =>
                {
                    if (f is frmFichiersRecents w_Recents)
                    {
                        w_Recents.lvw_Documents.Items[0].Selected = true;
                        Tests.WinLayer.WinLayerTestHelper.Cliquer(w_Recents.btn_OK);
                    }
                    else
                    {
                        w_lstTitres.Add(f.Text);
                        f.DialogResult = DialogResult.OK;
                    }
                }, () => Appeler(w_frm, "Action_Ouvrir_Recents"));
                // Exactly one other window is expected, the licence message. Any extra warning
                // would make the list longer and fail here.
                Assert.Equal(new[] { "DirectPlanning 4" }, w_lstTitres);
                Assert.Equal(new long[] { 1, 2 }, w_frm.Planning.dsTache.TACHE.Select(t => t.ID_TACHE).OrderBy(i => i));
                Assert.Equal("Vue : Défaut", w_frm.tss_Affichage.Text);
                // The Gantt nodes are looked up by the task IDs as strings.
                Assert.NotNull(Gantt(w_frm).Gantt.GetNodeByID("1"));
                Assert.NotNull(Gantt(w_frm).Gantt.GetNodeByID("2"));
            }
            finally
            {
                Fermer(w_frm);
            }
        }

        /// <summary>
        /// Chaque commande de l'onglet p_strOnglet (boutons de ses panneaux et de leurs menus) est cliquée sur
        /// un planning ouvert ; rend, par commande, les écrans qu'elle a ouverts (fermés aussitôt, ou passés à p_Reponse).
        /// </summary>
        private System.Collections.Generic.Dictionary<string, string> Commandes_Onglet(string p_strOnglet, Action<Form> p_Reponse = null)
        {
            // Each call builds its own claBag, planning file and window, so commands clicked for
            // one tab leave nothing behind for another call.
            var w_oBag = new claBag();
            var w_Fichier = new claFileInfo { Est_Fichier = true, FilePath = Planning_Fichier(w_oBag), Nom_Courant = "Atelier" };
            frmMain w_frm = Demarrer(w_oBag);
            var w_dicEcrans = new System.Collections.Generic.Dictionary<string, string>();
            try
            {
                Tests.Gantt.GanttEcranTests.Repondre(DialogResult.OK, () => w_frm.Fichier_Ouvrir_DocumentRecent(w_Fichier));
                RibbonTab w_Onglet = w_frm.ribMain.Tabs.Cast<RibbonTab>().Single(t => t.Text == p_strOnglet);
                w_frm.ribMain.ActiveTab = w_Onglet;
                // Items are collected first, each button followed by its drop-down items, so menu
                // entries are clicked as well as the buttons themselves.
                var w_lstItems = new System.Collections.Generic.List<RibbonItem>();
                foreach (RibbonPanel w_Panneau in w_Onglet.Panels)
                    foreach (RibbonItem w_Item in w_Panneau.Items)
                    {
                        w_lstItems.Add(w_Item);
                        if (w_Item is RibbonButton w_Bouton)
                            w_lstItems.AddRange(w_Bouton.DropDownItems.Cast<RibbonItem>());
                    }
                // Where is lazy, so Enabled is read just before each click. If an earlier command
                // disables an item, that item is skipped.
                foreach (RibbonItem w_Item in w_lstItems.Where(i => i.AUnClic && i.Enabled))
                {
                    var w_Avant = Application.OpenForms.Cast<Form>().ToList();
                    // With no callback, every modal window is dismissed with Cancel, so a command
                    // only opens its screen and changes nothing.
                    var w_lstTypes = Fenetres(p_Reponse ?? (f => f.DialogResult = DialogResult.Cancel), () => w_Item.PerformClick());
                    Application.DoEvents();
                    // Modal windows were already handled by Fenetres. This pass catches the
                    // non-modal ones left open after the click and closes them, so they do not
                    // count toward the next command.
                    foreach (Form w_Nouvelle in Application.OpenForms.Cast<Form>().Where(f => !w_Avant.Contains(f) && !f.Modal).ToList())
                    {
                        w_lstTypes.Add(w_Nouvelle.GetType());
                        w_Nouvelle.Close();
                    }
                    // Keyed by the item's text, so two items with the same text keep only the
                    // later result. Types are de-duplicated and joined with commas, and a command
                    // that opened nothing maps to an empty string.
                    w_dicEcrans[w_Item.Text] = string.Join(",", w_lstTypes.Select(t => t.Name).Distinct());
                }
            }
            finally
            {
                Fermer(w_frm);
            }
            return w_dicEcrans;
        }

        [Fact]
        public void Closing_the_window_on_a_modified_file_planning_and_answering_no_closes_it_without_saving()
        {
            var w_oBag = new claBag();
            string w_strFichier = Planning_Fichier(w_oBag);
            // The file's bytes before opening. Any write on closing would make the final
            // comparison fail.
            byte[] w_Avant = File.ReadAllBytes(w_strFichier);
            frmMain w_frm = Demarrer(w_oBag);
            Tests.Gantt.GanttEcranTests.Repondre(DialogResult.OK, () => w_frm.Fichier_Ouvrir_DocumentRecent(new claFileInfo { Est_Fichier = true, FilePath = w_strFichier, Nom_Courant = "Atelier" }));
            // Adding resource M2 makes the planning modified, so closing has to ask whether to
            // save.
            w_frm.Planning.dsRessource.RESSOURCE.Rows.Add(w_frm.Planning.dsRessource.RESSOURCE.NewRow().Remplir(("COD_RESSOURCE", "M2"), ("LIB_RESSOURCE", "Machine M2")));
            Assert.True(w_frm.Planning.HasChanges(false));
            Fermer(w_frm);
            // The window is hidden after Fermer, which shows that answering No still closes it.
            Assert.False(w_frm.Visible);
            Assert.Equal(w_Avant, File.ReadAllBytes(w_strFichier));
        }

        [Fact]
        public void Each_command_of_the_data_tab_opens_its_screen_and_each_list_under_its_title_is_closed_by_its_Fermer_shown_whole_in_its_panel()
        {
            var w_lstListes = new System.Collections.Generic.List<string>();
            var w_dic = Commandes_Onglet("Données", f =>
            {
                // Une liste est fermée par son « Fermer » quand il est tout entier dans le panneau du bas ; son titre est relevé.
                if (f is frmAdvListeRoot w_Liste && w_Liste.pan_Bas.ClientRectangle.Contains(w_Liste.btn_Fermer.Bounds))
                {
                    w_Liste.btn_Fermer.PerformClick();
                    // The title is recorded only if clicking Fermer really hid the list.
                    if (!w_Liste.Visible)
                        w_lstListes.Add(w_Liste.Text);
                }
                // Windows still visible, whether lists that did not close or other screens, are
                // dismissed with Cancel so the command returns.
                if (f.Visible)
                    f.DialogResult = DialogResult.Cancel;
            });
            Assert.Equal(new[] { "frmListeGroupes_Ressources", "frmListeRessources", "frmListeUnites_Oeuvre", "frmListeOperations", "frmMachinesCompatibles", "frmListeElementTechniques", "frmListeDonneesRef", "frmListeEntites", "frmEpurerPlanning" }, w_dic.Values);
            Assert.Equal(new[] { "Liste des sections", "Liste des machines", "Unités d'œuvre", "Opérations", "Liste des éléments techniques 'Outil' ", "Couleur", "Liste des entités 'Client'" }, w_lstListes);
        }
    }
}
