using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CalreVo.Kernel;
using DirectPlanning;
using DirectPlanning.AppLayer;
using DirectPlanning.WinLayer;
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
                // Ouvert puis fermé une première fois, le localiseur garde sa configuration dans les préférences de l'utilisateur.
                w_frm.rbtAccueil_Localiseur.PerformClick();
                w_frm.rbtAccueil_Localiseur.PerformClick();
                claUser w_oUser = w_frm.Planning.Utilisateur_Courant;
                object w_oConfig = new claXMLListeParamTache();
                new claXmlStream().Deserialiser((string)w_oUser.GetPreferenceFenetreLocalisateur(eCleSysRegistreUtilisateur_Fenetre_Speciale.Localiseur_XML), ref w_oConfig);
                // Son premier critère : le code de la tâche 2.
                var w_oListe = (claXMLListeParamTache)w_oConfig;
                w_oListe.Tableau_Filtres.Clear();
                w_oListe.Tableau_Filtres.Add(new claXMLListeParamFiltre { FieldName = "ID_TACHE_ERP", FilterText = "OF-2" });
                w_oListe.set_Option("Filtre_Actif_1", true);
                w_oUser.SetPreferenceFenetreLocalisateur(eCleSysRegistreUtilisateur_Fenetre_Speciale.Localiseur_XML, new claXmlStream().Serialiser(w_oListe));

                w_frm.rbtAccueil_Localiseur.PerformClick();
                frm_Localiseur w_Localiseur = Application.OpenForms.OfType<frm_Localiseur>().Single();
                Assert.True(w_frm.rbtAccueil_Localiseur.Checked);
                w_Localiseur.tsb_Affiche_Liste.PerformClick();
                Assert.Equal(new[] { 2L }, ((System.Data.DataView)w_Localiseur.gri_Liste.Datasource).Cast<System.Data.DataRowView>().Select(r => System.Convert.ToInt64(r["ID_TACHE"])));

                // Le double-clic sur la ligne sélectionne la tâche dans le Gantt de la fenêtre principale.
                typeof(frm_Localiseur).GetMethod("gri_Gamme_CellMouseDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(w_Localiseur, new object[] { w_Localiseur.gri_Liste, new DataGridViewCellMouseEventArgs(0, 0, 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)) });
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
                Rectangle w_Picker = Rectangle.Empty;
                Tests.Start.FenetrePrincipaleTests.Fenetres(f =>
                {
                    var w_Liste = (frmPickerTreeView)f;
                    w_Picker = f.Bounds;
                    w_Liste.tvw_ListeCodes.SelectedNode = w_Liste.tvw_ListeCodes.Nodes.Find("ID_TACHE_ERP", true).Single();
                    w_Liste.btn_OK.PerformClick();
                }, () => Tests.Controls.ControlTestHelper.Raise(w_ctl.lbl_Ajouter, "OnClick", System.EventArgs.Empty));
                Assert.True(Screen.GetWorkingArea(w_Picker).Contains(w_Picker), w_Picker.ToString());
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
                w_Tache.DATE_DEBUT_TACHE = w_Tache.DATE_DEBUT_TACHE.AddDays(1);
                w_Tache.DATE_FIN_TACHE = w_Tache.DATE_FIN_TACHE.AddDays(1);
                w_Tache.FLAG_TACHE_VERROUILLEE = true;
                frm_Localiseur w_Localiseur = null;
                // Une liste par ouverture du localiseur, qui garde ses critères d'une ouverture à l'autre.
                long[] Lister(System.Action p_Criteres)
                {
                    w_frm.rbtAccueil_Localiseur.PerformClick();
                    w_Localiseur = Application.OpenForms.OfType<frm_Localiseur>().Single();
                    p_Criteres();
                    var w_Messages = new System.Collections.Generic.List<string>();
                    Tests.Start.FenetrePrincipaleTests.Fenetres(f => { w_Messages.Add(Tests.Start.RubanOrbeTests.Texte(f)); f.DialogResult = DialogResult.Cancel; }, () => w_Localiseur.tsb_Affiche_Liste.PerformClick());
                    Assert.Empty(w_Messages);
                    long[] w_Taches = ((System.Data.DataView)w_Localiseur.gri_Liste.Datasource).Cast<System.Data.DataRowView>().Select(r => System.Convert.ToInt64(r["ID_TACHE"])).ToArray();
                    w_frm.rbtAccueil_Localiseur.PerformClick();
                    return w_Taches;
                }
                // Le critère du champ (choisi dans la liste des données au besoin), son texte tapé.
                ctlCritere_Localisateur Critere(string p_Champ, string p_Texte)
                {
                    var w_Criteres = w_Localiseur.flp_Criteres.Controls.OfType<ctlCritere_Localisateur>();
                    ctlCritere_Localisateur w_ctl = w_Criteres.SingleOrDefault(c => (string)c.Tag == p_Champ) ?? w_Criteres.Last(c => !c.Actif);
                    if (!w_ctl.Actif)
                        Tests.Start.FenetrePrincipaleTests.Fenetres(f =>
                        {
                            var w_Liste = (frmPickerTreeView)f;
                            w_Liste.tvw_ListeCodes.SelectedNode = w_Liste.tvw_ListeCodes.Nodes.Find(p_Champ, true).Single();
                            w_Liste.btn_OK.PerformClick();
                        }, () => Tests.Controls.ControlTestHelper.Raise(w_ctl.lbl_Ajouter, "OnClick", System.EventArgs.Empty));
                    if (p_Texte != null)
                    {
                        w_ctl.FilterBox.TextBox1.Text = p_Texte;
                        Tests.Controls.ControlTestHelper.Raise(w_ctl.FilterBox.TextBox1, "OnValidated", System.EventArgs.Empty);
                    }
                    return w_ctl;
                }

                Assert.Equal(new[] { 2L }, Lister(() => Critere("DATE_DEBUT_TACHE", new System.DateTime(2024, 3, 4).ToShortDateString())));
                // « OUI » choisi dans la liste des valeurs (F7) du critère « Tâche verrouillée », le critère « Début » vidé.
                Assert.Equal(new[] { 1L }, Lister(() =>
                {
                    Critere("DATE_DEBUT_TACHE", string.Empty);
                    ctlCritere_Localisateur w_Verrou = Critere("FLAG_TACHE_VERROUILLEE", null);
                    Tests.Start.FenetrePrincipaleTests.Fenetres(f =>
                    {
                        var w_Valeurs = (frmPickerFiltreListeParam)f;
                        w_Valeurs.ds_ListeCodes.Tables[0].Select("LIBELLE = 'OUI'").Single()["select"] = true;
                        w_Valeurs.btn_OK.PerformClick();
                    }, () => Tests.Controls.ControlTestHelper.Touche(w_Verrou.FilterBox.TextBox1, Keys.F7, '\0'));
                }));
                Assert.Equal(new[] { 2L }, Lister(() => Critere("FLAG_TACHE_VERROUILLEE", "non")));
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
                ctlCritere_Localisateur w_ctl = w_Localiseur.flp_Criteres.Controls.OfType<ctlCritere_Localisateur>().Last(c => !c.Actif);
                Tests.Start.FenetrePrincipaleTests.Fenetres(f =>
                {
                    var w_Liste = (frmPickerTreeView)f;
                    w_Liste.tvw_ListeCodes.SelectedNode = w_Liste.tvw_ListeCodes.Nodes.Find("ID_TACHE_ERP", true).Single();
                    w_Liste.btn_OK.PerformClick();
                }, () => Tests.Controls.ControlTestHelper.Raise(w_ctl.lbl_Ajouter, "OnClick", System.EventArgs.Empty));
                w_ctl.Valeur = "OF-2";
                w_Localiseur.tsb_Affiche_Liste.PerformClick();
                var w_Gantt = Tests.Start.FenetrePrincipaleTests.Gantt(w_frm).Gantt;
                const int INACTIF = global::VelneTro.AppLayer.claAppEvidence.INACTIF;
                // Accueil ▸ « Recherche et listes » ouvre sa fenêtre, mise en évidence ou filtre du localiseur actif puis arrêté.
                void Rechercher()
                {
                    w_frm.rbtAccueil_Recherche_Liste.PerformClick();
                    Application.OpenForms.OfType<frmDetailListeParametrable>().Single(f => f.Visible).Close();
                }
                // La tâche 1, hors du résultat, est grisée par la mise en évidence, cachée par le filtre ; rendue ensuite.
                foreach (ToolStripButton w_Bouton in new[] { w_Localiseur.tsb_Evidence, w_Localiseur.tsb_Filtrer })
                {
                    w_Bouton.PerformClick();
                    Assert.True(w_frm.Evidence.Actif ? System.Convert.ToInt32(w_Gantt.GetNodeByID("1").get_DataField(16)) == INACTIF : w_frm.Evidence.Filter);
                    Rechercher();
                    w_Bouton.PerformClick();
                    Assert.False(w_frm.Evidence.Actif || w_frm.Evidence.Filter);
                    Assert.NotEqual(INACTIF, System.Convert.ToInt32(w_Gantt.GetNodeByID("1").get_DataField(16)));
                    Assert.True(w_frm.rpl_Accueil_Criteres_Rapides.Enabled);
                }
                Rechercher();
            }
        }
    }
}
