/*
 * Tests of the localiser opened from the main window's ribbon through RubanTestHelper, whose
 * planning lists tasks 1 and 2 until criteria narrow it. Three helpers carry most steps.
 * Configurer opens and closes the localiser once and then edits the list definition stored in the
 * user's preferences, so the next opening starts from it. Critere adds a field through the empty
 * criterion's picker. Liste clicks Afficher la liste, asserts that no message box appeared and
 * returns the task ids shown. The tests follow criteria to the result and on to the main window's
 * Gantt, highlight and filter.
 */
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CalreVo.Kernel;
using DirectPlanning;
using DirectPlanning.AppLayer;
using DirectPlanning.WinLayer;
using Tests.Start;
using Xunit;

namespace Tests.Config
{
    /// <summary>Le localiseur (Accueil ▸ Localiseur, Ctrl+L) ouvert depuis la fenêtre principale.</summary>
    public class LocaliseurTests
    {
        [Fact]
        public void The_localiser_finds_a_task_by_its_code_and_selects_it_in_the_main_window()
        {
            using (var w_oTest = new RubanTestHelper())
            {
                frmMain w_frm = w_oTest.Fenetre;
                // Son premier critère : le code de la tâche 2.
                Configurer(w_frm, w_oListe =>
                {
                    w_oListe.Tableau_Filtres.Clear();
                    w_oListe.Tableau_Filtres.Add(new claXMLListeParamFiltre { FieldName = "ID_TACHE_ERP", FilterText = "OF-2" });
                    // Stored filters are replaced by this one criterion, switched on through
                    // Filtre_Actif_1, so the list shown should hold task 2 alone.
                    w_oListe.set_Option("Filtre_Actif_1", true);
                });
                w_frm.rbtAccueil_Localiseur.PerformClick();
                frm_Localiseur w_Localiseur = Application.OpenForms.OfType<frm_Localiseur>().Single();
                // The ribbon button stays checked while the localiser is open.
                Assert.True(w_frm.rbtAccueil_Localiseur.Checked);
                w_Localiseur.tsb_Affiche_Liste.PerformClick();
                Assert.Equal(new[] { 2L }, ((System.Data.DataView)w_Localiseur.gri_Liste.Datasource).Cast<System.Data.DataRowView>().Select(r => System.Convert.ToInt64(r["ID_TACHE"])));

                // Le double-clic sur la ligne sélectionne la tâche dans le Gantt de la fenêtre principale.
                typeof(frm_Localiseur).GetMethod("gri_Gamme_CellMouseDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(w_Localiseur, new object[] { w_Localiseur.gri_Liste, new DataGridViewCellMouseEventArgs(0, 0, 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)) });
                // The private handler called just above received a left, two-click event on row 0,
                // the only row. The main window's Gantt, kept in the private field _frmGantt, must
                // then hold task 2 alone as its selection.
                var w_Gantt = (global::VelneTro.frmGanttXGantt)typeof(frmMain).GetField("_frmGantt", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(w_frm);
                Assert.Equal(new long[] { 2 }, w_Gantt.GetListeTacheSelectionnee());
            }
        }

        [Fact]
        public void The_field_picker_of_a_criterion_opens_whole_on_the_screen_and_the_field_picked_finds_its_task()
        {
            using (var w_oTest = new RubanTestHelper())
            {
                frmMain w_frm = w_oTest.Fenetre;
                w_frm.rbtAccueil_Localiseur.PerformClick();
                frm_Localiseur w_Localiseur = Application.OpenForms.OfType<frm_Localiseur>().Single();
                // Le critère vide, à « Ajouter » : son clic ouvre la liste des données sous lui, ou au-dessus sans place dessous.
                ctlCritere_Localisateur w_ctl = w_Localiseur.flp_Criteres.Controls.OfType<ctlCritere_Localisateur>().Last(c => !c.Actif);
                // w_ctl is the last inactive criterion, the empty one. The picker's bounds are
                // kept here for the check that the picker lies wholly inside the working area of
                // its screen.
                Rectangle w_Picker = Rectangle.Empty;
                Tests.Start.FenetrePrincipaleTests.Fenetres(f =>
                {
                    var w_Liste = (frmPickerTreeView)f;
                    w_Picker = f.Bounds;
                    // Nodes.Find with true searches every level of the tree, and Single needs
                    // exactly one node keyed ID_TACHE_ERP.
                    w_Liste.tvw_ListeCodes.SelectedNode = w_Liste.tvw_ListeCodes.Nodes.Find("ID_TACHE_ERP", true).Single();
                    w_Liste.btn_OK.PerformClick();
                }, () => Tests.Controls.ControlTestHelper.Raise(w_ctl.lbl_Ajouter, "OnClick", System.EventArgs.Empty));
                Assert.True(Screen.GetWorkingArea(w_Picker).Contains(w_Picker), w_Picker.ToString());
                // Once a field is picked, the criterion's Tag holds the field name, and the value
                // set next filters on it.
                Assert.Equal("ID_TACHE_ERP", w_ctl.Tag);

                w_ctl.Valeur = "OF-2";
                w_Localiseur.tsb_Affiche_Liste.PerformClick();
                Assert.Equal(new[] { 2L }, ((System.Data.DataView)w_Localiseur.gri_Liste.Datasource).Cast<System.Data.DataRowView>().Select(r => System.Convert.ToInt64(r["ID_TACHE"])));
            }
        }

        [Fact]
        public void A_date_criterion_finds_the_tasks_of_its_day_and_a_yes_no_criterion_the_locked_task_or_the_others()
        {
            using (var w_oTest = new RubanTestHelper())
            {
                frmMain w_frm = w_oTest.Fenetre;
                // La tâche 1 commence le lendemain, verrouillée ; la tâche 2 reste le 04/03/2024 à 10 h.
                var w_Tache = w_frm.Planning.dsTache.TACHE.FindByID_TACHE(1);
                // Task 1 moves one day later, together with its end, so only task 2 remains on the
                // day typed below.
                w_Tache.DATE_DEBUT_TACHE = w_Tache.DATE_DEBUT_TACHE.AddDays(1);
                w_Tache.DATE_FIN_TACHE = w_Tache.DATE_FIN_TACHE.AddDays(1);
                w_Tache.FLAG_TACHE_VERROUILLEE = true;
                w_frm.rbtAccueil_Localiseur.PerformClick();
                frm_Localiseur w_Localiseur = Application.OpenForms.OfType<frm_Localiseur>().Single();
                // Le texte tapé dans la zone du critère.
                void Taper(ctlCritere_Localisateur p_ctl, string p_Texte)
                {
                    // Setting Text alone does not raise Validated without a focus change, so the
                    // event is raised by hand.
                    p_ctl.FilterBox.TextBox1.Text = p_Texte;
                    Tests.Controls.ControlTestHelper.Raise(p_ctl.FilterBox.TextBox1, "OnValidated", System.EventArgs.Empty);
                }
                ctlCritere_Localisateur w_Debut = Critere(w_Localiseur, "DATE_DEBUT_TACHE");
                // The day is typed in the current culture's short date format.
                Taper(w_Debut, new System.DateTime(2024, 3, 4).ToShortDateString());
                Assert.Equal(new[] { 2L }, Liste(w_Localiseur));
                // « OUI » choisi dans la liste des valeurs (F7) du critère « Tâche verrouillée », le critère « Début » vidé.
                w_Localiseur.tsb_Criteres.PerformClick();
                // tsb_Criteres is clicked before each new change of criteria. An empty text then
                // drops the date condition, so only the yes/no criterion decides the result.
                Taper(w_Debut, string.Empty);
                ctlCritere_Localisateur w_Verrou = Critere(w_Localiseur, "FLAG_TACHE_VERROUILLEE");
                FenetrePrincipaleTests.Fenetres(f =>
                {
                    var w_Valeurs = (frmPickerFiltreListeParam)f;
                    w_Valeurs.ds_ListeCodes.Tables[0].Select("LIBELLE = 'OUI'").Single()["select"] = true;
                    w_Valeurs.btn_OK.PerformClick();
                }, () => Tests.Controls.ControlTestHelper.Touche(w_Verrou.FilterBox.TextBox1, Keys.F7, '\0'));
                Assert.Equal(new[] { 1L }, Liste(w_Localiseur));
                w_Localiseur.tsb_Criteres.PerformClick();
                // Typed lower-case "non" is accepted for this criterion and keeps task 2, the
                // unlocked one.
                Taper(w_Verrou, "non");
                Assert.Equal(new[] { 2L }, Liste(w_Localiseur));
            }
        }

        [Fact]
        public void The_localisers_highlight_and_filter_each_on_then_off_give_a_new_user_the_Gantt_back()
        {
            using (var w_oTest = new RubanTestHelper())
            {
                frmMain w_frm = w_oTest.Fenetre;
                w_frm.rbtAccueil_Localiseur.PerformClick();
                frm_Localiseur w_Localiseur = Application.OpenForms.OfType<frm_Localiseur>().Single();
                Critere(w_Localiseur, "ID_TACHE_ERP").Valeur = "OF-2";
                Assert.Equal(new[] { 2L }, Liste(w_Localiseur));
                var w_Gantt = FenetrePrincipaleTests.Gantt(w_frm).Gantt;
                // INACTIF is the value that node 1's data field 16 must hold while the highlight
                // leaves task 1 out.
                const int INACTIF = global::VelneTro.AppLayer.claAppEvidence.INACTIF;
                // Accueil ▸ « Recherche et listes » ouvre sa fenêtre, mise en évidence ou filtre du localiseur actif puis arrêté.
                void Rechercher()
                {
                    w_frm.rbtAccueil_Recherche_Liste.PerformClick();
                    // Only the visible search window is closed, and Single fails the test if none
                    // or several are visible.
                    Application.OpenForms.OfType<frmDetailListeParametrable>().Single(f => f.Visible).Close();
                }
                // La tâche 1, hors du résultat, est grisée par la mise en évidence, cachée par le filtre ; rendue ensuite.
                foreach (ToolStripButton w_Bouton in new[] { w_Localiseur.tsb_Evidence, w_Localiseur.tsb_Filtrer })
                {
                    w_Bouton.PerformClick();
                    // When the click turned highlighting on, node 1 must read INACTIF; otherwise
                    // the click must have turned the filter on.
                    Assert.True(w_frm.Evidence.Actif ? System.Convert.ToInt32(w_Gantt.GetNodeByID("1").get_DataField(16)) == INACTIF : w_frm.Evidence.Filter);
                    Rechercher();
                    w_Bouton.PerformClick();
                    // A second click of the same button must end both modes, restore node 1 and
                    // leave the quick-criteria ribbon panel enabled.
                    Assert.False(w_frm.Evidence.Actif || w_frm.Evidence.Filter);
                    Assert.NotEqual(INACTIF, System.Convert.ToInt32(w_Gantt.GetNodeByID("1").get_DataField(16)));
                    Assert.True(w_frm.rpl_Accueil_Criteres_Rapides.Enabled);
                }
                // A last search, after both toggles, checks that the search window still opens and
                // closes with the localiser in neither mode.
                Rechercher();
            }
        }

        [Fact]
        public void The_value_list_of_a_label_criterion_writes_the_labels_ticked_and_the_search_finds_their_tasks()
        {
            using (var w_oTest = new RubanTestHelper())
            {
                frmMain w_frm = w_oTest.Fenetre;
                // Une machine M2, où passe la tâche 2.
                w_frm.Planning.dsRessource.RESSOURCE.Rows.Add(w_frm.Planning.dsRessource.RESSOURCE.NewRow().Remplir(("COD_RESSOURCE", "M2"), ("LIB_RESSOURCE", "Machine M2")));
                w_frm.Planning.dsTache.TACHE.FindByID_TACHE(2).COD_RESSOURCE = "M2";
                w_frm.rbtAccueil_Localiseur.PerformClick();
                frm_Localiseur w_Localiseur = Application.OpenForms.OfType<frm_Localiseur>().Single();
                ctlCritere_Localisateur w_ctl = Critere(w_Localiseur, "LIB_RESSOURCE");
                // Sa liste de valeurs (bouton de droite, F7) : « Machine M2 » cochée, « Finir la sélection ».
                FenetrePrincipaleTests.Fenetres(f =>
                {
                    var w_Liste = (frmPickerFiltreListeParam)f;
                    var w_dv = (System.Data.DataView)w_Liste.gri_ListeCodes.DataSource;
                    // The row of M2 is found by its index in the picker's view, and the bounds of
                    // its cell in column 1 give the click point.
                    Rectangle w_Cellule = w_Liste.gri_ListeCodes.GetCellBounds(w_dv.Cast<System.Data.DataRowView>().ToList().FindIndex(r => (string)r["COD_RESSOURCE"] == "M2"), 1);
                    var w_Clic = new MouseEventArgs(MouseButtons.Left, 1, w_Cellule.X + w_Cellule.Width / 2, w_Cellule.Y + w_Cellule.Height / 2, 0);
                    // A mouse down then a mouse up at the cell's centre make a full click, which
                    // ticks the row.
                    foreach (string w_strMethode in new[] { "OnMouseDown", "OnMouseUp" })
                        Tests.Controls.ControlTestHelper.Raise(w_Liste.gri_ListeCodes, w_strMethode, w_Clic);
                    w_Liste.btn_OK.PerformClick();
                }, () => Tests.Controls.ControlTestHelper.Raise(w_ctl.FilterBox.TextBox1, "OnKeyDown", new KeyEventArgs(Keys.F7)));
                // Confirming writes the ticked label into the criterion box, and a search on that
                // label finds task 2.
                Assert.Equal("Machine M2", w_ctl.FilterBox.BoxText);
                Assert.Equal(new[] { 2L }, Liste(w_Localiseur));
            }
        }

        [Fact]
        public void The_localiser_lists_again_after_each_change_of_its_criteria()
        {
            using (var w_oTest = new RubanTestHelper())
            {
                w_oTest.Fenetre.rbtAccueil_Localiseur.PerformClick();
                frm_Localiseur w_Localiseur = Application.OpenForms.OfType<frm_Localiseur>().Single();
                // With no criterion, the localiser lists both tasks.
                Assert.Equal(new[] { 1L, 2L }, Liste(w_Localiseur));
                w_Localiseur.tsb_Criteres.PerformClick();
                Critere(w_Localiseur, "ID_TACHE_ERP").Valeur = "OF-2";
                Assert.Equal(new[] { 2L }, Liste(w_Localiseur));
                w_Localiseur.tsb_Criteres.PerformClick();
                w_Localiseur.chk_Planifier.Checked = false;
                // With OF-2 still set, unchecking chk_Planifier leaves no task to list.
                Assert.Empty(Liste(w_Localiseur));
            }
        }

        [Fact]
        public void The_localisers_yes_no_column_shows_tick_boxes_and_its_dates_the_format_of_their_column()
        {
            using (var w_oTest = new RubanTestHelper())
            {
                frmMain w_frm = w_oTest.Fenetre;
                // La tâche 2 à planifier ; la colonne « Tâche à planifier » ajoutée au résultat du localiseur.
                var w_Tache = w_frm.Planning.dsTache.TACHE.FindByID_TACHE(2);
                w_Tache.FLAG_TACHE_A_PLANIFIER = true;
                // The column FLAG_TACHE_A_PLANIFIER, 80 wide, is added to the stored definition
                // before the localiser opens again.
                Configurer(w_frm, w_oListe => w_oListe.Tableau_Champs.Add(new claXMLListeParamChamp { FieldName = "FLAG_TACHE_A_PLANIFIER", Width = 80 }));
                w_frm.rbtAccueil_Localiseur.PerformClick();
                frm_Localiseur w_Localiseur = Application.OpenForms.OfType<frm_Localiseur>().Single();
                Assert.Equal(new[] { 1L, 2L }, Liste(w_Localiseur));
                var w_Colonnes = w_Localiseur.gri_Liste.Columns.Cast<DataGridViewColumn>().ToDictionary(c => c.DataPropertyName);
                Assert.IsType<CalreVo.Controls.VsDataGridViewCheckBoxColumn>(w_Colonnes["FLAG_TACHE_A_PLANIFIER"]);
                // Rows are found by their ID_TACHE cell rather than by position, so the grid's
                // order does not matter.
                DataGridViewCellCollection w_Ligne(long p_idTache) => w_Localiseur.gri_Liste.Rows.Cast<DataGridViewRow>().Single(r => System.Convert.ToInt64(r.Cells[w_Colonnes["ID_TACHE"].Index].Value) == p_idTache).Cells;
                // The checkbox column formats as bool: false for task 1 and true for task 2, the
                // only task to plan.
                Assert.Equal(new object[] { false, true }, new[] { 1L, 2L }.Select(i => w_Ligne(i)[w_Colonnes["FLAG_TACHE_A_PLANIFIER"].Index].FormattedValue));
                // La date au format que le localiseur donne à ses colonnes de dates (jour, heure).
                var w_Format = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat;
                // The expected format is the culture's short date with a two-digit year, followed
                // by its short time. For dd/MM/yyyy and HH:mm, it becomes dd/MM/yy HH:mm.
                Assert.Equal(w_Tache.DATE_DEBUT_TACHE.ToString(w_Format.ShortDatePattern.Replace("yyyy", "yy") + " " + w_Format.ShortTimePattern), w_Ligne(2)[w_Colonnes["DATE_DEBUT_TACHE"].Index].FormattedValue);
            }
        }

        /// <summary>Le localiseur ouvert puis fermé une première fois, sa configuration (préférences de l'utilisateur) changée par p_Changer.</summary>
        private static void Configurer(frmMain p_frm, System.Action<claXMLListeParamTache> p_Changer)
        {
            // The first click opens the localiser and the second closes it. After that, the user's
            // preference Localiseur_XML holds the definition read below.
            p_frm.rbtAccueil_Localiseur.PerformClick();
            p_frm.rbtAccueil_Localiseur.PerformClick();
            claUser w_oUser = p_frm.Planning.Utilisateur_Courant;
            object w_oConfig = new claXMLListeParamTache();
            // The stored text is deserialised into a new claXMLListeParamTache, held as object
            // because that is the type of the ref parameter.
            new claXmlStream().Deserialiser((string)w_oUser.GetPreferenceFenetreLocalisateur(eCleSysRegistreUtilisateur_Fenetre_Speciale.Localiseur_XML), ref w_oConfig);
            p_Changer((claXMLListeParamTache)w_oConfig);
            // The changed definition is serialised back into the same preference, which the next
            // opening of the localiser reads.
            w_oUser.SetPreferenceFenetreLocalisateur(eCleSysRegistreUtilisateur_Fenetre_Speciale.Localiseur_XML, new claXmlStream().Serialiser(w_oConfig));
        }

        /// <summary>Le champ p_strChamp choisi, par sa liste des données, dans le critère vide (« Ajouter ») du localiseur.</summary>
        private static ctlCritere_Localisateur Critere(frm_Localiseur p_Localiseur, string p_strChamp)
        {
            // The empty criterion is the last inactive one. Clicking its Ajouter label opens the
            // field picker, where the node keyed p_strChamp is chosen and confirmed.
            ctlCritere_Localisateur w_ctl = p_Localiseur.flp_Criteres.Controls.OfType<ctlCritere_Localisateur>().Last(c => !c.Actif);
            FenetrePrincipaleTests.Fenetres(f =>
            {
                var w_Liste = (frmPickerTreeView)f;
                w_Liste.tvw_ListeCodes.SelectedNode = w_Liste.tvw_ListeCodes.Nodes.Find(p_strChamp, true).Single();
                w_Liste.btn_OK.PerformClick();
            }, () => Tests.Controls.ControlTestHelper.Raise(w_ctl.lbl_Ajouter, "OnClick", System.EventArgs.Empty));
            // The returned control is the criterion that now carries the field, so the caller can
            // give it a value or a text.
            return w_ctl;
        }

        /// <summary>Les tâches que « Afficher la liste » montre, sans message (« Echec de la lecture des données »).</summary>
        private static long[] Liste(frm_Localiseur p_Localiseur)
        {
            // Messages collects the message boxes raised during the click, and none is allowed.
            Assert.Empty(Tests.WinLayer.WinLayerTestHelper.Messages(() => p_Localiseur.tsb_Affiche_Liste.PerformClick()));
            // The ids are read from the DataView behind the grid, in the view's order, which the
            // tests compare as it stands.
            return ((System.Data.DataView)p_Localiseur.gri_Liste.Datasource).Cast<System.Data.DataRowView>().Select(r => System.Convert.ToInt64(r["ID_TACHE"])).ToArray();
        }
    }
}
