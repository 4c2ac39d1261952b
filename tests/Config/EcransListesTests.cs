/*
 * Drives the main window's ribbon through the configuration lists, the detail forms they open, the
 * parametrised search lists and their exports. Ouvrir clicks a ribbon item and hands the list
 * window of the expected type to the test, and Fiche does the same for a detail form opened from
 * inside it. Both rely on FenetrePrincipaleTests.Fenetres to deal with every window that appears
 * during the action, cancelling or answering Yes to the others. Selecteur_Recherche and
 * Taches_Recherche wrap the search window's field picker and advanced criteria, and Cliquer_Titre
 * and Cliquer_Ligne raise mouse events on DataGrid controls. Each test builds a RubanTestHelper or
 * GanttTestHelper and disposes it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DirectPlanning.WinLayer;
using Tests.Start;
using Xunit;

namespace Tests.Config
{
    /// <summary>
    /// Les listes et écrans de configuration des onglets « Données », « Configuration » et « Accueil » de la fenêtre
    /// principale, sur le planning d'atelier de RubanTestHelper (aucune section, entité, information process ni liste).
    /// </summary>
    public class EcransListesTests
    {
        /// <summary>Clique p_Bouton ; la fenêtre de type T qu'il ouvre est passée à p_Action, les autres sont annulées.</summary>
        private static void Ouvrir<T>(RibbonItem p_Bouton, Action<T> p_Action) where T : Form
        {
            // Fenetres passes each window that appears while the click runs to the handler below.
            FenetrePrincipaleTests.Fenetres(f =>
            {
                // Any other window, such as an unexpected question, is cancelled so the click can
                // return.
                if (f is T w_Fenetre)
                    p_Action(w_Fenetre);
                else
                    f.DialogResult = DialogResult.Cancel;
            }, () => p_Bouton.PerformClick());
        }

        /// <summary>Lance p_Action ; la fiche de type T qu'elle ouvre est passée à p_Fiche, chaque question reçoit Oui.</summary>
        private static void Fiche<T>(Action p_Action, Action<T> p_Fiche) where T : Form
        {
            // Unlike Ouvrir, other windows get Yes, which answers the confirmation questions the
            // detail forms ask.
            FenetrePrincipaleTests.Fenetres(f =>
            {
                if (f is T w_Fiche)
                    p_Fiche(w_Fiche);
                else
                    f.DialogResult = DialogResult.Yes;
            }, p_Action);
        }

        [Fact]
        public void In_the_sections_and_the_list_groups_two_rows_are_added_the_second_modified_and_the_first_deleted_in_one_visit()
        {
            using (var w_oTest = new RubanTestHelper())
            {
                frmMain w_frm = w_oTest.Fenetre;
                Ouvrir<frmListeGroupes_Ressources>(w_frm.rbtDonnees_GroupeRessource, w_Liste =>
                {
                    // Each new section goes through its own detail form, saved by OK.
                    foreach (string w_strCode in new[] { "TOUR", "FRAISE" })
                        Fiche<frmDetailGroupe_Ressource>(() => w_Liste.ts_btn_Liste_Nouveau.PerformClick(), d =>
                        {
                            d.txt_Cod.BoxText = w_strCode;
                            d.txt_Lib.BoxText = "Section " + w_strCode;
                            d.btn_OK.PerformClick();
                        });
                    // Row 1 is FRAISE, the second section added, which is renamed.
                    w_Liste.gri_Liste.CurrentRowIndex = 1;
                    Fiche<frmDetailGroupe_Ressource>(() => w_Liste.ts_btn_Liste_Modifier.PerformClick(), d =>
                    {
                        d.txt_Lib.BoxText = "Fraisage";
                        d.btn_OK.PerformClick();
                    });
                    w_Liste.gri_Liste.CurrentRowIndex = 0;
                    // Every window is a Form, so the delete confirmation, whatever its type, is
                    // answered Yes; row 0, TOUR, goes.
                    Fiche<Form>(() => w_Liste.ts_btn_Liste_Supprimer.PerformClick(), d => d.DialogResult = DialogResult.Yes);
                    w_Liste.btn_Fermer.PerformClick();
                });
                // Only the renamed second section is left, showing that add, edit and delete all
                // went into the planning in one visit.
                Assert.Equal(new[] { "FRAISE Fraisage" }, w_frm.Planning.dsGroupeRessource.GROUPE_RESSOURCE.Select(r => r.COD_GROUPE_RESSOURCE + " " + r.LIB_GROUPE_RESSOURCE));

                // Une liste de frmListeRoot : les groupes de listes paramétrables, nommés dans une saisie unique.
                Ouvrir<frmListeGroupesParametrables>(w_frm.rbt_ListeParam_Groupe, w_Liste =>
                {
                    foreach (string w_strGroupe in new[] { "Atelier", "Bureau" })
                        Fiche<frmSaisieUnique>(() => w_Liste.ts_btn_Liste_Nouveau.PerformClick(), d =>
                        {
                            d.Valeur = w_strGroupe;
                            // The single-entry form closes by its DialogResult; Valeur is set
                            // first, because it is what the list reads.
                            d.DialogResult = DialogResult.OK;
                        });
                    w_Liste.gri_Liste.CurrentRowIndex = 1;
                    Fiche<frmSaisieUnique>(() => w_Liste.ts_btn_Liste_Modifier.PerformClick(), d =>
                    {
                        d.Valeur = "Bureaux";
                        d.DialogResult = DialogResult.OK;
                    });
                    w_Liste.gri_Liste.CurrentRowIndex = 0;
                    Fiche<Form>(() => w_Liste.ts_btn_Liste_Supprimer.PerformClick(), d => d.DialogResult = DialogResult.Yes);
                    w_Liste.btn_Fermer.PerformClick();
                });
                // Rows whose ID_GROUPE is not positive are left out, so only the groups made here
                // are compared.
                Assert.Equal(new[] { "Bureaux" }, w_frm.Planning.dsListeParametrable.GROUPE_LISTE_PARAMETRABLE.Where(r => r.ID_GROUPE > 0).Select(r => r.LIB_GROUPE));
            }
        }

        [Fact]
        public void A_display_mode_and_a_reference_datum_created_in_Configuration_are_offered_at_once_by_the_ribbon()
        {
            // Le planning du Gantt, dont les machines sont dans une section, comme la fiche machine le demande.
            using (var w_oTest = new Tests.Gantt.GanttTestHelper())
            {
                frmMain w_frm = w_oTest.Main;
                Ouvrir<frmListeModesAffichage>(w_frm.rbtConfiguration_Affichage, w_Liste =>
                {
                    Fiche<frmDetailModeAffichage>(() => w_Liste.ts_btn_Liste_Nouveau.PerformClick(), d =>
                    {
                        d.txt_Lib.BoxText = "Par client";
                        d.btn_OK.PerformClick();
                    });
                    w_Liste.btn_Fermer.PerformClick();
                });
                // The new display mode is in the ribbon's drop-down as soon as the list closes.
                RibbonItem w_Mode = w_frm.rcbAffichage_Affichage.DropDownItems.Cast<RibbonItem>().Single(i => i.Text == "Par client");
                // Selects the mode the way a user would, which is what makes the Gantt switch.
                w_frm.rcbAffichage_Affichage.SelectionnerParUtilisateur(w_Mode);
                Assert.Equal("Par client", w_oTest.Gantt.FormStatus.AffichageActif.Enregistrement.LIB_MODE_AFFICHAGE);

                Ouvrir<frmConfigListeDonneesRef>(w_frm.rbtConfiguration_DonneesRef, w_Liste =>
                {
                    Fiche<frmConfigDonneeRef>(() => w_Liste.ts_btn_Liste_Nouveau.PerformClick(), d =>
                    {
                        d.txt_Lib.BoxText = "Couleurs";
                        d.btn_OK.PerformClick();
                    });
                    w_Liste.btn_Fermer.PerformClick();
                });
                // The reference data button turns visible and lists the single new entry.
                Assert.True(w_frm.rbtEntites_DonneesRef.Visible);
                Assert.Equal(new[] { "Couleurs" }, w_frm.rbtEntites_DonneesRef.DropDownItems.Cast<RibbonItem>().Select(i => i.Text));
            }
        }

        [Fact]
        public void A_list_saved_with_no_group_in_its_own_window_is_in_the_Accueil_menu_at_once()
        {
            using (var w_oTest = new RubanTestHelper())
            {
                frmMain w_frm = w_oTest.Fenetre;
                // La liste vide des groupes n'a pas de ligne courante : Modifier n'y ouvre rien.
                Ouvrir<frmListeGroupesParametrables>(w_frm.rbt_ListeParam_Groupe, w_Groupes =>
                {
                    // With no current row, nothing opens, so Ouvrir receives no extra window.
                    w_Groupes.ts_btn_Liste_Modifier.PerformClick();
                    w_Groupes.btn_Fermer.PerformClick();
                });
                // The configuration entry in the search drop-down is the item whose Value is
                // "config".
                RibbonItem w_Configurer = w_frm.rbtAccueil_Recherche_Liste.DropDownItems.Cast<RibbonItem>().Single(i => Equals((i as VSRibbonButton)?.Value, "config"));
                Ouvrir<frmListeListesParametrables>(w_Configurer, w_Liste =>
                {
                    Fiche<frmDetailListeParametrable>(() => w_Liste.ts_btn_Liste_Nouveau.PerformClick(), d =>
                    {
                        d.txt_Nom_liste.BoxText = "Tour du jour";
                        // The confirmation after Enregistrer is answered OK.
                        FenetrePrincipaleTests.Fenetres(b => b.DialogResult = DialogResult.OK, () => d.btn_ts_Actions_Enregistrer.PerformClick());
                        // Fermée par sa fenêtre, après son propre « Enregistrer ».
                        d.Close();
                    });
                    w_Liste.btn_Fermer.PerformClick();
                });
                // The saved list, with no group, appears in the drop-down without reopening the
                // window.
                Assert.Contains("Tour du jour", w_frm.rbtAccueil_Recherche_Liste.DropDownItems.Cast<RibbonItem>().Select(i => i.Text));
            }
        }

        [Fact]
        public void A_new_list_opens_at_its_form_s_size_and_saved_with_two_columns_lists_its_rows_from_the_Accueil_menu_and_exports_them_to_Excel()
        {
            using (var w_oTest = new RubanTestHelper())
            {
                frmMain w_frm = w_oTest.Fenetre;
                System.Drawing.Size w_Taille;
                // A form created directly gives the reference size that both the new list and the
                // reopened one must match.
                using (var w_Formulaire = new frmDetailListeParametrable(w_oTest.Bag, w_frm.Planning))
                    w_Taille = w_Formulaire.Size;
                Ouvrir<frmListeListesParametrables>(w_frm.rbt_ListeParam_Liste, w_Liste =>
                {
                    Fiche<frmDetailListeParametrable>(() => w_Liste.ts_btn_Liste_Nouveau.PerformClick(), d =>
                    {
                        Assert.Equal(w_Taille, d.Size);
                        d.txt_Nom_liste.BoxText = "Tour du jour";
                        // The grid only has column titles to right-click after Calculer and with
                        // the result tab showing.
                        d.btn_ts_Actions_Calculer.PerformClick();
                        d.ongr_Liste.SelectedTab = d.ong_Resultat;
                        // Les dates de début et de fin décochées dans le sélecteur de champs, ouvert d'un clic droit sur les titres.
                        Fiche<frmPickerChampListe>(() => Cliquer_Titre(d.gri_Liste), p =>
                        {
                            foreach (string w_strChamp in new[] { "DATE_DEBUT_TACHE", "DATE_FIN_TACHE" })
                            {
                                p.tvw_Champs.SelectedNode = p.tvw_Champs.Nodes.Find(w_strChamp, true).Single();
                                // Space on the selected node toggles its box, unticking both date
                                // fields.
                                Tests.Controls.ControlTestHelper.Raise(p.tvw_Champs, "OnKeyDown", new KeyEventArgs(Keys.Space));
                            }
                            p.btn_OK.PerformClick();
                        });
                        FenetrePrincipaleTests.Fenetres(b => b.DialogResult = DialogResult.OK, () => d.btn_ts_Actions_Enregistrer.PerformClick());
                        d.Close();
                    });
                    w_Liste.btn_Fermer.PerformClick();
                });

                // Opens the saved list from the Accueil menu; the next line expects exactly one
                // such window.
                w_frm.rbtAccueil_Recherche_Liste.DropDownItems.Cast<RibbonItem>().Single(i => i.Text == "Tour du jour").PerformClick();
                frmDetailListeParametrable w_Ouverte = Application.OpenForms.OfType<frmDetailListeParametrable>().Single();
                Assert.Equal(w_Taille, w_Ouverte.Size);
                // Only the two fields still ticked remain as columns.
                Assert.Equal(new[] { "LIB_TACHE", "LIB_RESSOURCE" }, w_Ouverte.gri_Liste.TableStyles[0].GridColumnStyles.Cast<DataGridColumnStyle>().Select(c => c.MappingName));
                Assert.Equal(new[] { "Tâche 1", "Tâche 2" }, ((DataView)w_Ouverte.gri_Liste.DataSource).Cast<DataRowView>().Select(r => r["LIB_TACHE"]));

                string w_strDossier = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                // Files present before the export are excluded, so the Single below finds the one
                // just written.
                var w_Avant = System.IO.Directory.GetFiles(w_strDossier, "Tour*.xlsx");
                w_Ouverte.btn_ts_Actions_Export.PerformButtonClick();
                string w_strFichier = System.IO.Directory.GetFiles(w_strDossier, "Tour*.xlsx").Except(w_Avant).Single();
                try
                {
                    using (var w_Classeur = new ClosedXML.Excel.XLWorkbook(w_strFichier))
                        Assert.Equal(new[] { "Tâche 1 Machine M1", "Tâche 2 Machine M1" }, w_Classeur.Worksheet(1).RowsUsed().Select(r => r.Cell(1).GetString() + " " + r.Cell(2).GetString()).Where(l => l.StartsWith("Tâche ")));
                }
                finally
                {
                    System.IO.File.Delete(w_strFichier);
                }
                w_Ouverte.Close();
            }
        }

        [Fact]
        public void A_process_information_and_an_entity_are_created_in_Configuration_and_in_its_list_under_Donnees_two_are_added_the_second_modified_and_the_first_deleted()
        {
            using (var w_oTest = new RubanTestHelper())
            {
                frmMain w_frm = w_oTest.Fenetre;
                Ouvrir<frmConfigListeInfoProcess>(w_frm.rbtConfiguration_InfoProcess, w_Liste =>
                {
                    Fiche<frmConfigInfoProcess>(() => w_Liste.ts_btn_Liste_Nouveau.PerformClick(), d =>
                    {
                        Assert.Equal("Numéro de process", d.txt_Num.LabelText);
                        d.txt_Lib.BoxText = "Outil";
                        // Le numéro tapé en dernier, la fiche validée par Entrée.
                        d.txt_Num.TextBox1.Focus();
                        d.txt_Num.TextBox1.Text = "5";
                        ((Button)d.AcceptButton).PerformClick();
                    });
                    // The Modifier button acts on the list's current row, the only entry.
                    Fiche<frmConfigInfoProcess>(() => w_Liste.ts_btn_Liste_Modifier.PerformClick(), d =>
                    {
                        d.txt_Lib.BoxText = "Outillage";
                        d.btn_OK.PerformClick();
                    });
                    w_Liste.btn_Fermer.PerformClick();
                });
                // The first two values of the single row are the number, stored as short, and the
                // renamed label.
                Assert.Equal(new object[] { (short)5, "Outillage" }, w_frm.Planning.dsConfigInfoProcess.CONFIG_INFO_PROCESS.Rows.Cast<DataRow>().Single().ItemArray.Take(2));

                // An empty zone name means no zone is configured on the client.
                RibbonItem w_Client = Client(w_frm, string.Empty);
                // The ribbon label also shows the entity's keyboard shortcut.
                Assert.Equal("Client (Ctrl+1)", w_Client.Text);
                // Sans zone configurée : deux clients ajoutés, le second cliqué et modifié, le premier cliqué et supprimé.
                Ouvrir<frmListeEntites>(w_Client, w_Liste =>
                {
                    foreach (string w_strCode in new[] { "C1", "C2" })
                        Fiche<frmDetailEntite>(() => w_Liste.ts_btn_Liste_Nouveau.PerformClick(), d =>
                        {
                            // Both buttons must be visible and lie entirely within the bottom
                            // panel, which itself lies within the form.
                            Assert.Equal(new[] { "OK", "Annuler" }, Boutons_Montres(d));
                            d.txt_Cod.BoxText = w_strCode;
                            d.txt_Lib.BoxText = "Client " + w_strCode;
                            d.btn_OK.PerformClick();
                        });
                    // A real mouse click on row 1 (C2) moves the current row before Modifier.
                    Cliquer_Ligne(w_Liste.gri_Liste, 1);
                    Fiche<frmDetailEntite>(() => w_Liste.ts_btn_Liste_Modifier.PerformClick(), d =>
                    {
                        Assert.Equal("C2", d.txt_Cod.BoxText);
                        Assert.Equal(new[] { "OK", "Annuler" }, Boutons_Montres(d));
                        d.txt_Lib.BoxText = "Martin";
                        d.btn_OK.PerformClick();
                    });
                    Cliquer_Ligne(w_Liste.gri_Liste, 0);
                    Fiche<Form>(() => w_Liste.ts_btn_Liste_Supprimer.PerformClick(), d => d.DialogResult = DialogResult.Yes);
                    w_Liste.btn_Fermer.PerformClick();
                });
                Assert.Equal(new[] { "C2 Martin" }, w_frm.Planning.dsEntite.ENTITE.Select(r => r.COD_ENTITE + " " + r.LIB_ENTITE));
            }
        }

        /// <summary>
        /// La recherche de l'Accueil calculée ; sa fenêtre et son sélecteur de champs (clic droit sur les titres) passés à
        /// p_Action, dont l'échec, levé dans la boucle des fenêtres, est relevé ici.
        /// </summary>
        private static void Selecteur_Recherche(frmMain p_frm, Action<frmDetailListeParametrable, frmPickerChampListe> p_Action)
        {
            // This error stays unless the picker handler runs and succeeds, so a picker that never
            // opens also fails the test.
            Exception w_Erreur = new InvalidOperationException("Le sélecteur de champs ne s'est pas ouvert.");
            p_frm.rbtAccueil_Recherche_Liste.PerformClick();
            frmDetailListeParametrable d = Application.OpenForms.OfType<frmDetailListeParametrable>().Single();
            d.btn_ts_Actions_Calculer.PerformClick();
            d.ongr_Liste.SelectedTab = d.ong_Resultat;
            Fiche<frmPickerChampListe>(() => Cliquer_Titre(d.gri_Liste), p =>
            {
                try
                {
                    // Assertions run inside the Fenetres loop. The failure is caught here so the
                    // picker still closes and the search window can be shut before rethrowing.
                    p_Action(d, p);
                    w_Erreur = null;
                }
                catch (Exception ex)
                {
                    w_Erreur = ex;
                }
                // The picker is always closed with Annuler, so the field choice is never changed.
                p.btn_Annuler.PerformClick();
            });
            // The search window is closed before any rethrow, so it does not stay open after a
            // failure.
            d.Close();
            // ExceptionDispatchInfo keeps the assertion's original stack trace when it is thrown
            // again here.
            if (w_Erreur != null)
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(w_Erreur).Throw();
        }

        [Fact]
        public void The_search_s_columns_and_its_field_picker_name_the_task_fields_by_the_program_s_labels()
        {
            using (var w_oTest = new RubanTestHelper())
                Selecteur_Recherche(w_oTest.Fenetre, (d, p) =>
                {
                    // Column headers use the program's labels, not the field names.
                    Assert.Equal(new[] { "Descriptif de la tâche", "Libellé de la ressource", "Début", "Fin" }, d.gri_Liste.TableStyles[0].GridColumnStyles.Cast<DataGridColumnStyle>().Select(c => c.HeaderText));
                    // Picker nodes are found by field name, and their text is the label.
                    Assert.Equal(new[] { "Durée", "Date de début au plus tôt imposée" }, new[] { "DUREE_TACHE_PLANIFIEE", "DATE_DEBUT_PLUS_TOT_SAISIE" }.Select(c => p.tvw_Champs.Nodes.Find(c, true).Single().Text));
                });
        }

        [Fact]
        public void In_the_field_picker_a_mouse_click_on_a_box_toggles_it_and_its_fields_and_a_click_on_the_text_does_not()
        {
            using (var w_oTest = new RubanTestHelper())
                Selecteur_Recherche(w_oTest.Fenetre, (d, p) =>
                {
                    CalreVo.Controls.VSTriStateTreeview w_Arbre = p.tvw_Champs;
                    // QTE_PREVUE is not ticked at first: the first click leaves it unticked.
                    TreeNode w_Champ = w_Arbre.Nodes.Find("QTE_PREVUE", true).Single();
                    // Un vrai clic : le pointeur sur le point, puis les messages du bouton gauche.
                    void Cliquer(TreeNode p_Noeud, int p_X)
                    {
                        p_Noeud.EnsureVisible();
                        // Bounds covers the node's text, so +5 lands on the text and −8 lands left
                        // of it, on the box; the height is halved to click at the vertical middle.
                        var w_Point = new System.Drawing.Point(p_Noeud.Bounds.Left + p_X, p_Noeud.Bounds.Top + p_Noeud.Bounds.Height / 2);
                        // The real cursor is moved too, in case the tree reads Cursor.Position
                        // rather than the message coordinates.
                        Cursor.Position = w_Arbre.PointToScreen(w_Point);
                        Tests.Controls.ControlTestHelper.Clic(w_Arbre, w_Point);
                    }
                    Cliquer(w_Champ, 5);
                    Assert.False(w_Arbre.IsNodeChecked(w_Champ));
                    Cliquer(w_Champ, -8);
                    Assert.True(w_Arbre.IsNodeChecked(w_Champ));
                    // Le groupe « Tâche », en partie coché, décoché puis coché avec tous ses champs.
                    Cliquer(w_Champ.Parent, -8);
                    // The first click on the partly ticked group unticks every field in it, and
                    // the second ticks all of them.
                    Assert.Equal(0, w_Champ.Parent.Nodes.Cast<TreeNode>().Count(w_Arbre.IsNodeChecked));
                    Cliquer(w_Champ.Parent, -8);
                    Assert.All(w_Champ.Parent.Nodes.Cast<TreeNode>(), n => Assert.True(w_Arbre.IsNodeChecked(n)));
                });
        }

        [Fact]
        public void A_client_detail_with_a_contact_zone_is_drawn_once_then_sits_idle_and_OK_saves_the_client_with_its_contact_into_the_list()
        {
            using (var w_oTest = new RubanTestHelper())
            {
                frmMain w_frm = w_oTest.Fenetre;
                Ouvrir<frmListeEntites>(Client(w_frm, "Contact"), w_Liste =>
                {
                    // The −1 start makes the assertion fail if the detail handler never runs.
                    int w_Dispositions = -1;
                    Fiche<frmDetailEntite>(() => w_Liste.ts_btn_Liste_Nouveau.PerformClick(), d =>
                    {
                        // Dessinée une fois, la boîte de la zone redessinée ne redispose plus la zone.
                        var w_Boite = (CalreVo.Controls.VSTextBox)d.ctl_Zp_1.Controls[0];
                        // The first Refresh draws the zone, so any initial layout happens before
                        // the counter starts.
                        w_Boite.Refresh();
                        w_Dispositions = 0;
                        d.ctl_Zp_1.Layout += (s, e) => w_Dispositions++;
                        // A second Refresh after the handler is attached must not trigger a layout
                        // of the zone.
                        w_Boite.Refresh();
                        d.txt_Cod.BoxText = "C1";
                        d.txt_Lib.BoxText = "Martin";
                        w_Boite.BoxText = "M. Dupont";
                        d.btn_OK.PerformClick();
                    });
                    Assert.Equal(0, w_Dispositions);
                    // The contact typed in the zone is saved in DONNEE_PARAM_1 and shows in the
                    // list row.
                    Assert.Equal(new[] { "C1 Martin M. Dupont" }, ((DataView)w_Liste.gri_Liste.DataSource).Cast<DataRowView>().Select(r => r["COD_ENTITE"] + " " + r["LIB_ENTITE"] + " " + r["DONNEE_PARAM_1"]));
                    w_Liste.btn_Fermer.PerformClick();
                });
            }
        }

        [Fact]
        public void An_automatic_export_of_a_new_list_never_shown_writes_its_ticked_fields_and_every_task_and_fails_in_a_folder_that_cannot_be_made()
        {
            using (var w_oTest = new RubanTestHelper())
            {
                // The folder does not exist yet, so the first export has to create it.
                string w_strDossier = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "export-" + Guid.NewGuid().ToString("N"));
                // GetTempFileName creates an empty file, so a directory path underneath it cannot
                // be created, and the second export fails.
                string w_strFichier = System.IO.Path.GetTempFileName();
                try
                {
                    Ouvrir<frmListeListesParametrables>(w_oTest.Fenetre.rbt_ListeParam_Liste, w_Liste =>
                    {
                        Fiche<frmDetailListeParametrable>(() => w_Liste.ts_btn_Liste_Nouveau.PerformClick(), d =>
                        {
                            d.txt_Nom_liste.BoxText = "Tour du jour";
                            d.ongr_Liste.SelectedTab = d.ong_Export;
                            d.chk_Export_Active.Checked = true;
                            d.cbo_Export_Mode.SelectedIndex = d.cbo_Export_Mode.Items.Cast<object>().ToList().FindIndex(i => i.ToString() == "Manuel");
                            d.cbo_Export_Type.SelectedIndex = d.cbo_Export_Type.Items.Cast<object>().ToList().FindIndex(i => i.ToString().StartsWith("Fichier CSV, séparateur point-virgule"));
                            // Un dossier à créer, puis un dossier sous un fichier, qui ne peut l'être.
                            var w_lstMessages = new List<string>();
                            foreach (string w_strRepertoire in new[] { w_strDossier, System.IO.Path.Combine(w_strFichier, "x") })
                            {
                                d.txt_Export_Repertoire.Value = w_strRepertoire;
                                // Each export's result box is recorded through
                                // RubanOrbeTests.Texte and closed with OK.
                                FenetrePrincipaleTests.Fenetres(b => { w_lstMessages.Add(RubanOrbeTests.Texte(b)); b.DialogResult = DialogResult.OK; }, () => d.btn_ts_Action_Export_Auto.PerformClick());
                            }
                            // The successful export wrote exactly one file into the new folder.
                            string[] w_Lignes = System.IO.File.ReadAllLines(System.IO.Directory.GetFiles(w_strDossier).Single());
                            // The header uses the labels of the default ticked fields, separated
                            // by semicolons.
                            Assert.Equal("Descriptif de la tâche;Libellé de la ressource;Début;Fin", w_Lignes.FirstOrDefault());
                            // Only the first two fields of each data line are compared.
                            Assert.Equal(new[] { "Tâche 1;Machine M1", "Tâche 2;Machine M1" }, w_Lignes.Skip(1).Select(l => string.Join(";", l.Split(';').Take(2))));
                            // One message per attempt, in order: success, then failure.
                            Assert.Equal(new[] { "Export automatique réalisé avec succès", "Export automatique en échec" }, w_lstMessages);
                            // Montrée ensuite, la liste a les mêmes colonnes.
                            d.btn_ts_Actions_Calculer.PerformClick();
                            // Calculer, run afterwards, shows the same four fields that the export
                            // wrote.
                            Assert.Equal(new[] { "LIB_TACHE", "LIB_RESSOURCE", "DATE_DEBUT_TACHE", "DATE_FIN_TACHE" }, d.gri_Liste.TableStyles[0].GridColumnStyles.Cast<DataGridColumnStyle>().Select(c => c.MappingName));
                            // Closing the unsaved list asks a question, which is answered No.
                            FenetrePrincipaleTests.Fenetres(b => b.DialogResult = DialogResult.No, () => d.Close());
                        });
                        w_Liste.btn_Fermer.PerformClick();
                    });
                }
                finally
                {
                    // The folder is only deleted if the first export managed to create it.
                    if (System.IO.Directory.Exists(w_strDossier))
                        System.IO.Directory.Delete(w_strDossier, true);
                    System.IO.File.Delete(w_strFichier);
                }
            }
        }

        /// <summary>Active l'entité 1 sous le nom « Client » (avec la zone 1 nommée p_strZone quand il est donné) dans Configuration › Entités ; rend sa commande de Données › Entités.</summary>
        private static RibbonItem Client(frmMain p_frm, string p_strZone)
        {
            Ouvrir<frmConfigEntites>(p_frm.rbtConfiguration_Entites, w_Config =>
            {
                // The configuration window holds a page per entity; the only visible one is the
                // page being edited.
                ctlConfigEntite w_Page = Descendants(w_Config).OfType<ctlConfigEntite>().Single(c => c.Visible);
                w_Page.chk_Actif.Checked = true;
                w_Page.txt_Nom.TextBox1.Text = "Client";
                // OnValidated is raised by hand so the typed name is taken in as if the user had
                // left the box.
                Tests.Controls.ControlTestHelper.Raise(w_Page.txt_Nom.TextBox1, "OnValidated", EventArgs.Empty);
                w_Page.Zp_1.Text = p_strZone;
                // OK may ask questions; each is answered Yes.
                Fiche<Form>(() => w_Config.btn_OK.PerformClick(), d => d.DialogResult = DialogResult.Yes);
            });
            // With one entity active, its command is the only entry in Données › Entités.
            return p_frm.rbtEntites_Entites.DropDownItems.Cast<RibbonItem>().Single();
        }

        /// <summary>Textes des boutons OK et Annuler que la fiche montre, tout entiers dans son panneau du bas, lui-même dans la fiche.</summary>
        private static IEnumerable<string> Boutons_Montres(frmAdvDetailRoot p_Fiche)
        {
            // A button counts only if it is visible, fits entirely in the bottom panel, and the
            // panel itself fits in the form's client area.
            return new[] { p_Fiche.btn_OK, p_Fiche.btn_Annuler }.Where(b => b.Visible && p_Fiche.pan_Bas.ClientRectangle.Contains(b.Bounds) && p_Fiche.ClientRectangle.Contains(p_Fiche.pan_Bas.Bounds)).Select(b => b.Text);
        }

        [Fact]
        public void In_the_search_s_advanced_criteria_a_start_day_or_a_range_of_days_lists_the_tasks_starting_then_and_text_and_yes_no_filters_still_list_theirs()
        {
            using (var w_oTest = new RubanTestHelper())
            {
                frmMain w_frm = w_oTest.Fenetre;
                // La tâche 2 (le 4 mars 2024 à 10 h, comme la tâche 1 à 8 h) déplacée au lendemain.
                var w_Tache = w_frm.Planning.dsTache.TACHE.FindByID_TACHE(2);
                // Both start and end move by a day, so task 2 keeps its duration and starts the
                // day after task 1.
                w_Tache.DATE_DEBUT_TACHE = w_Tache.DATE_DEBUT_TACHE.AddDays(1);
                w_Tache.DATE_FIN_TACHE = w_Tache.DATE_FIN_TACHE.AddDays(1);
                // The short date is formatted in the current culture, the same format that the
                // filter is typed in.
                string Jour(int p_Jour) => new DateTime(2024, 3, p_Jour).ToString("d");
                w_frm.rbtAccueil_Recherche_Liste.PerformClick();
                frmDetailListeParametrable d = Application.OpenForms.OfType<frmDetailListeParametrable>().Single();
                // A single day lists only the tasks starting on it; a "from:to" range lists those
                // starting within it, both ends included.
                Assert.Equal(new long[] { 1 }, Taches_Recherche(d, "DATE_DEBUT_TACHE", Jour(4)));
                Assert.Equal(new long[] { 2 }, Taches_Recherche(d, "DATE_DEBUT_TACHE", Jour(5) + ":" + Jour(6)));
                Assert.Equal(new long[] { 1, 2 }, Taches_Recherche(d, "DATE_DEBUT_TACHE", Jour(3) + ":" + Jour(5)));
                Assert.Equal(new long[] { 2 }, Taches_Recherche(d, "LIB_TACHE", "Tâche 2"));
                // Yes/no fields take NON and OUI: no task is locked, so NON lists both and OUI
                // lists none.
                Assert.Equal(new long[] { 1, 2 }, Taches_Recherche(d, "FLAG_TACHE_VERROUILLEE", "NON"));
                Assert.Empty(Taches_Recherche(d, "FLAG_TACHE_VERROUILLEE", "OUI"));
                d.Close();
            }
        }

        /// <summary>Aux critères avancés de la recherche, le champ choisi d'un clic sur le bouton gauche de la première zone, le filtre tapé, la liste affichée sans message : ses tâches.</summary>
        private static long[] Taches_Recherche(frmDetailListeParametrable d, string p_strChamp, string p_strFiltre)
        {
            d.ongr_Liste.SelectedTab = d.ong_CriteresAvances;
            // DoEvents lets the newly shown tab lay out its controls before the click below
            // targets them.
            Application.DoEvents();
            CalreVo.Controls.VSFilterTextBox w_Zone = d.txt_Filtre0;
            w_Zone.TextBox1.Focus();
            // Clicking 10 pixels left of the inner text box hits the zone's left button, which
            // opens the field picker.
            Fiche<frmPickerTreeView>(() => Tests.Controls.ControlTestHelper.Clic(w_Zone, new System.Drawing.Point(w_Zone.TextBox1.Left - 10, w_Zone.Height / 2)), p =>
            {
                p.tvw_ListeCodes.SelectedNode = p.tvw_ListeCodes.Nodes.Find(p_strChamp, true).Single();
                p.btn_OK.PerformClick();
            });
            w_Zone.BoxText = p_strFiltre;
            var w_Messages = new List<string>();
            // Any window shown during Calculer is recorded and closed; the next line requires that
            // there were none.
            FenetrePrincipaleTests.Fenetres(f => { w_Messages.Add(f.Text); f.DialogResult = DialogResult.OK; }, () => d.btn_ts_Actions_Calculer.PerformClick());
            Assert.Empty(w_Messages);
            // ID_TACHE values in grid order, as Int64, which the callers compare against long
            // arrays.
            return ((DataView)d.gri_Liste.DataSource).Cast<DataRowView>().Select(r => Convert.ToInt64(r["ID_TACHE"])).ToArray();
        }

        [Fact]
        public void In_the_search_s_advanced_criteria_a_star_or_a_percent_alone_lists_the_tasks_whose_field_is_filled()
        {
            using (var w_oTest = new RubanTestHelper())
            {
                frmMain w_frm = w_oTest.Fenetre;
                // Only task 1 has a memo, so a wildcard on MEMO_TACHE must leave task 2 out.
                w_frm.Planning.dsTache.TACHE.FindByID_TACHE(1)["MEMO_TACHE"] = "Outil à changer";
                w_frm.rbtAccueil_Recherche_Liste.PerformClick();
                frmDetailListeParametrable d = Application.OpenForms.OfType<frmDetailListeParametrable>().Single();
                Assert.Equal(new long[] { 1 }, Taches_Recherche(d, "MEMO_TACHE", "*"));
                Assert.Equal(new long[] { 1 }, Taches_Recherche(d, "MEMO_TACHE", "%"));
                // Every task has a label, so "*" on LIB_TACHE lists both.
                Assert.Equal(new long[] { 1, 2 }, Taches_Recherche(d, "LIB_TACHE", "*"));
                d.Close();
            }
        }

        [Fact]
        public void In_the_search_s_advanced_criteria_a_year_a_quarter_or_a_month_of_the_start_lists_the_tasks_starting_then()
        {
            using (var w_oTest = new RubanTestHelper())
            {
                frmMain w_frm = w_oTest.Fenetre;
                // La tâche 1 le 16 décembre 2026, la tâche 2 le 5 janvier 2027.
                foreach (var (w_Id, w_Debut) in new[] { (1L, new DateTime(2026, 12, 16, 8, 0, 0)), (2L, new DateTime(2027, 1, 5, 8, 0, 0)) })
                {
                    var w_Tache = w_frm.Planning.dsTache.TACHE.FindByID_TACHE(w_Id);
                    w_Tache.DATE_DEBUT_TACHE = w_Debut;
                    w_Tache.DATE_FIN_TACHE = w_Debut.AddHours(2);
                }
                w_frm.rbtAccueil_Recherche_Liste.PerformClick();
                frmDetailListeParametrable d = Application.OpenForms.OfType<frmDetailListeParametrable>().Single();
                // A gives a year, M a month and T a quarter, and comparison prefixes such as >=
                // and <> also work. "M1" lists only the January task, so it does not also match
                // month 12.
                foreach (var (w_strFiltre, w_Id) in new[] { ("A2026", 1L), (">=A2027", 2L), ("M12", 1L), ("T4", 1L), ("<>T4", 2L), ("M1", 2L), (new DateTime(2027, 1, 5).ToString("d"), 2L) })
                    Assert.Equal(new[] { w_Id }, Taches_Recherche(d, "DATE_DEBUT_TACHE", w_strFiltre));
                d.Close();
            }
        }

        [Fact]
        public void A_task_moved_from_the_main_window_into_the_day_a_search_filters_on_joins_its_list_and_one_moved_elsewhere_does_not()
        {
            using (var w_oTest = new RubanTestHelper())
            {
                frmMain w_frm = w_oTest.Fenetre;
                // La tâche 2 choisie au Gantt, « Edition » › « Reporter à une date… » au p_Jour mars 2024 : les messages montrés.
                List<string> Reporter(int p_Jour)
                {
                    var w_Messages = new List<string>();
                    // Selecting node 2 in the Gantt is what makes task 2 the target of the
                    // command.
                    FenetrePrincipaleTests.Gantt(w_frm).Action_SelectionnerNoeud(2, false);
                    RibbonItem w_Item = RubanAidePlanificationTests.Commandes(w_frm, "Edition").Single(i => i.Text == "Reporter à une date…");
                    // The dialog receives the new date; every other window is recorded and closed
                    // with OK.
                    FenetrePrincipaleTests.Fenetres(f => { if (f is frmDialogReporterTache w_Dlg) w_Dlg.dte_Report.Value = new DateTime(2024, 3, p_Jour); else w_Messages.Add(f.Text); f.DialogResult = DialogResult.OK; }, () => w_Item.PerformClick());
                    return w_Messages;
                }
                w_frm.rbtAccueil_Recherche_Liste.PerformClick();
                frmDetailListeParametrable d = Application.OpenForms.OfType<frmDetailListeParametrable>().Single();
                // Task 2 is moved away before the search runs, so the day-4 search starts with
                // task 1 alone.
                Assert.Empty(Reporter(12));
                Assert.Equal(new long[] { 1 }, Taches_Recherche(d, "DATE_DEBUT_TACHE", new DateTime(2024, 3, 4).ToString("d")));
                // Moving task 2 to another day leaves the list as it was; moving it back to day 4
                // adds it, without a new Calculer.
                foreach (var (w_Jour, w_Taches) in new[] { (13, new long[] { 1 }), (4, new long[] { 1, 2 }) })
                {
                    Assert.Empty(Reporter(w_Jour));
                    // The grid order may change after a move, so the ids are sorted before
                    // comparing.
                    Assert.Equal(w_Taches, ((DataView)d.gri_Liste.DataSource).Cast<DataRowView>().Select(r => Convert.ToInt64(r["ID_TACHE"])).OrderBy(i => i));
                }
                d.Close();
            }
        }

        /// <summary>Clique du bouton droit de la souris le titre de la première colonne de la grille.</summary>
        private static void Cliquer_Titre(DataGrid p_Grille)
        {
            // Scans down at x = 10 for the first row of pixels that hit-tests as a column header;
            // First throws if the grid has none.
            int w_Y = Enumerable.Range(0, p_Grille.Height).First(y => p_Grille.HitTest(10, y).Type == DataGrid.HitTestType.ColumnHeader);
            // A right-button press followed by a release on the header opens the field picker.
            foreach (string w_strMethode in new[] { "OnMouseDown", "OnMouseUp" })
                Tests.Controls.ControlTestHelper.Raise(p_Grille, w_strMethode, new MouseEventArgs(MouseButtons.Right, 1, 10, w_Y, 0));
        }

        /// <summary>Clique de la souris la ligne p_Ligne de la grille.</summary>
        private static void Cliquer_Ligne(DataGrid p_Grille, int p_Ligne)
        {
            // Clicks the centre of the row's first cell, so the hit lands on that row whatever the
            // column widths.
            System.Drawing.Rectangle w_Cellule = p_Grille.GetCellBounds(p_Ligne, 0);
            var w_Clic = new MouseEventArgs(MouseButtons.Left, 1, w_Cellule.X + w_Cellule.Width / 2, w_Cellule.Y + w_Cellule.Height / 2, 0);
            foreach (string w_strMethode in new[] { "OnMouseDown", "OnMouseUp" })
                Tests.Controls.ControlTestHelper.Raise(p_Grille, w_strMethode, w_Clic);
        }

        private static IEnumerable<Control> Descendants(Control p_Control)
        {
            // Walks the tree depth-first, each control before its children, so nested pages are
            // found too.
            return p_Control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));
        }
    }
}
