/*
 * Drives the Calendriers ribbon tab of the main window through xUnit facts, each on a fresh
 * Atelier fixture whose planning is saved and then reopened by the main window. A fact clicks a
 * ribbon command through Ouvrir and answers the modal windows it raises through Modale, sometimes
 * nested one inside another. It then checks the form's grid or the planning's calendar tables.
 * Message captures message box texts, and Lignes and Semaine read the rows bound to the holiday
 * grid and to the single-calendar grid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CalreVo.Kernel;
using DirectPlanning.WinLayer;
using Tests.Start;
using Xunit;

namespace Tests.Calendars
{
    /// <summary>
    /// L'onglet « Calendriers » de la fenêtre principale sur un nouveau planning de deux machines de la section
    /// Atelier, chacune de son calendrier à la semaine standard (ST_STD) en 2026, comme le calendrier de l'échelle
    /// des temps ; le planning est au 2 mars 2026.
    /// </summary>
    public class CalendriersRubanTests
    {
        private class Atelier : RubanTestHelper
        {
            /// <summary>
            /// The lambda fills the planning before the base constructor saves and reopens it, so
            /// every row and calendar week set here is in the file the window opens.
            /// </summary>
            public Atelier() : base(p =>
            {
                p.SysRegistre.Planning_Demonstration = true;
                p.SysRegistre.Date_Jour_Planning_Demonstration = new DateTime(2026, 3, 2);
                var w_Groupe = p.dsRessource.GROUPE_RESSOURCE.NewRow();
                w_Groupe["COD_GROUPE_RESSOURCE"] = "ATELIER";
                w_Groupe["LIB_GROUPE_RESSOURCE"] = "Atelier";
                p.dsRessource.GROUPE_RESSOURCE.Rows.Add(w_Groupe);
                // M1 already exists from the base helper; only M2 is added here.
                var w_M2 = p.dsRessource.RESSOURCE.NewRow();
                w_M2["COD_RESSOURCE"] = "M2";
                w_M2["LIB_RESSOURCE"] = "Machine M2";
                p.dsRessource.RESSOURCE.Rows.Add(w_M2);
                // BaseCalendar gets its 2026 weeks like the machines, but when no resource row has
                // that code the null check skips the machine assignment.
                foreach (string w_strCode in new[] { "M1", "M2", "BaseCalendar" })
                {
                    var w_Machine = p.dsRessource.RESSOURCE.FindByCOD_RESSOURCE(w_strCode);
                    if (w_Machine != null)
                    {
                        w_Machine["COD_GROUPE_RESSOURCE"] = "ATELIER";
                        // Each machine's calendar code equals its resource code, so calendar M1
                        // belongs to machine M1 and calendar M2 to M2.
                        w_Machine.COD_CALENDRIER = w_strCode;
                    }
                    // Asserting inside the fixture makes any test fail at construction if the
                    // standard week cannot be set for a calendar.
                    Assert.True(CalendriersTestHelper.Controleur(p).set_Semaine_Annuelle(w_strCode, 2026, "ST_STD"));
                }
            })
            {
            }

            /// <summary>Clique la commande p_strBouton de l'onglet ; p_Fenetre reçoit la fenêtre qu'elle ouvre, fermée ensuite.</summary>
            public void Ouvrir<T>(string p_strBouton, Action<T> p_Fenetre) where T : Form
            {
                // Single throws unless exactly one command of the tab has that name. The cast
                // throws if the window opened is not a T, and Cancel closes the window once
                // p_Fenetre has inspected it.
                Cliquer(Commandes("Calendriers").Single(i => i.Name == p_strBouton), f =>
                {
                    p_Fenetre((T)f);
                    f.DialogResult = DialogResult.Cancel;
                });
            }
        }

        /// <summary>Lance p_Action ; chaque fenêtre modale qu'elle ouvre passe à p_Reponse.</summary>
        private static void Modale(Action<Form> p_Reponse, Action p_Action)
        {
            FenetrePrincipaleTests.Fenetres(p_Reponse, p_Action);
        }

        /// <summary>Le texte d'une boîte de message de Mono, fermée par OK.</summary>
        private static Action<Form> Message(List<string> p_lstTextes)
        {
            return b =>
            {
                // Reads the private instance field msgbox_text by reflection. If the box type has
                // no such field, GetField returns null and GetValue throws NullReferenceException.
                p_lstTextes.Add((string)b.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(b));
                b.DialogResult = DialogResult.OK;
            };
        }

        /// <summary>Les jours fériés que la grille de l'écran montre, dans son ordre.</summary>
        private static IEnumerable<DataRowView> Lignes(frmCalendrierJoursFeries p_frm)
        {
            // Rows come in grid display order, not table order, so the index checks made on this
            // list depend on how the grid sorts.
            return p_frm.gri_Liste.Rows.Cast<DataGridViewRow>().Select(r => (DataRowView)r.DataBoundItem);
        }

        /// <summary>La ligne de la semaine du lundi p_dteLundi dans la grille du calendrier ouvert.</summary>
        private static DataRow Semaine(frmCalendrierUnique p_frm, DateTime p_dteLundi)
        {
            // Single throws unless exactly one row's Date equals the argument. Row dates are week
            // Mondays, so callers pass Mondays such as 27 April, 25 May or 28 December 2026.
            return ((DataSet)p_frm.gri_Calendrier.Datasource).Tables["Calendriers"].Rows.Cast<DataRow>().Single(r => (DateTime)r["Date"] == p_dteLundi);
        }

        [Fact]
        public void A_whole_day_day_type_is_made_from_its_list_a_cancelled_one_leaves_no_shift_and_a_calendar_shows_its_whole_day_shift_from_the_list_and_the_time_scale_view()
        {
            using (var w_oTest = new Atelier())
            {
                var ds = w_oTest.Fenetre.Planning.dsCalendrier;
                var w_lstFactions = new List<string>();
                // Reads the shift label of the control named "Jour" under p_Parent; four labels
                // are collected over this test.
                void Faction(Control p_Parent) => w_lstFactions.Add(((ctlDetailJourTypeScroll)p_Parent.Controls["Jour"]).lbl_Nom_Faction.Text);
                w_oTest.Ouvrir<frmListeJoursTypeV2>("rbtCalendriers_Jour_Type", w_Liste =>
                {
                    // « Travaillé » coché, puis OK ; le second, coché de même, est annulé.
                    foreach (bool w_blnOK in new[] { true, false })
                        Modale(f =>
                        {
                            var w_Jour = (frmDetailJourTypeV2)f;
                            // Ticking the working-day box is what brings the shift label read just
                            // after it.
                            w_Jour.chk_Jour.Checked = true;
                            Faction(w_Jour.flp_Controles);
                            w_Jour.txt_Designation.BoxText = "Journée";
                            (w_blnOK ? w_Jour.btn_OK : w_Jour.btn_Annuler).PerformClick();
                        }, () => w_Liste.ts_btn_Liste_Nouveau.PerformClick());
                    Assert.Contains(((DataView)w_Liste.gri_Liste.DataSource).Cast<DataRowView>(), r => "Journée".Equals(r["LIB_JOUR_TYPE"]));
                });
                // The dialog confirmed with OK stored JT_001 as a working day; JT_002 being absent
                // shows that the cancelled second dialog stored nothing.
                Assert.True(ds.JOUR_TYPE.FindByCOD_JOUR_TYPE("JT_001").FLAG_FACTION_JOUR_ACTIVE);
                Assert.Null(ds.JOUR_TYPE.FindByCOD_JOUR_TYPE("JT_002"));
                // Besides the base types JT_24H and JT_STD, only JT_001 has detail rows, so the
                // confirmed day type got its shift detail.
                Assert.Equal(new[] { "JT_001", "JT_24H", "JT_STD" }, ds.DETAIL_JOUR_TYPE.Select(r => r.COD_JOUR_TYPE).OrderBy(c => c));

                // Le calendrier de M1 (Modifier de la liste) et celui de l'échelle des temps montrent la faction de leur jour courant.
                w_oTest.Ouvrir<frmListeCalendriers>("rbtCalendriers_Calendrier_Detail", w_Liste => Modale(f =>
                {
                    // M1's calendar opens from the list's Modifier button, and its current day's
                    // shift label is collected.
                    Faction(((frmCalendrierUnique)f).pan_Detail_Jours);
                    f.DialogResult = DialogResult.Cancel;
                }, () => w_Liste.ts_btn_Liste_Modifier.PerformClick()));
                w_oTest.Ouvrir<frmCalendrierUnique>("rbtCalendriers_Echelle_Temps", f => Faction(f.pan_Detail_Jours));
                // Four labels: one from each day type dialog (confirmed and cancelled), one from
                // M1's calendar, one from the time scale calendar.
                Assert.Equal(Enumerable.Repeat("Plage horaire", 4), w_lstFactions);
            }
        }

        [Fact]
        public void The_french_holidays_shipped_beside_the_program_are_listed_those_ticked_are_stored_for_the_chosen_machine_and_a_custom_one_is_added()
        {
            // L'écran lit Xml\Holidays\<année>\Holidays_<pays>_<année>.xml dans le dossier du programme lancé, ici celui
            // de l'hôte des tests : le dossier Xml que la construction livre à côté du programme y est mis tel quel.
            string w_strXml = Path.Combine(Application.StartupPath, "Xml"), w_strLivre = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Xml");
            // The folder is copied only if absent, and this flag also drives the cleanup in
            // finally, so an existing folder is neither overwritten nor deleted.
            bool w_blnCopie = !Directory.Exists(w_strXml);
            if (w_blnCopie)
                foreach (string w_strFichier in Directory.GetFiles(w_strLivre, "*", SearchOption.AllDirectories))
                {
                    // The relative part is the suffix after the shipped folder path, so a file
                    // under <base>/Xml/Holidays/2026 lands under <startup>/Xml/Holidays/2026.
                    Directory.CreateDirectory(Path.GetDirectoryName(w_strXml + w_strFichier.Substring(w_strLivre.Length)));
                    File.Copy(w_strFichier, w_strXml + w_strFichier.Substring(w_strLivre.Length));
                }
            try
            {
                using (var w_oTest = new Atelier())
                {
                    var w_lstMessages = new List<string>();
                    w_oTest.Ouvrir<frmCalendrierJoursFeries>("rbtCalendriers_JF", w_frm =>
                    {
                        Assert.Equal("FR", ((cboItem)w_frm.cbo_Pays.SelectedItem).Valeur);
                        // Each grid row becomes a (date, label, ticked) tuple.
                        var w_lstJours = Lignes(w_frm).Select(r => ((DateTime)r["Date"], (string)r["Libelle"], (bool)r["Select"])).ToList();
                        Assert.Equal(11, w_lstJours.Count);
                        Assert.Equal((new DateTime(2026, 1, 1), "Jour de l'an", true), w_lstJours[0]);
                        // Index 5, Whit Monday, is unticked by default, so Ajouter does not store
                        // it.
                        Assert.Equal((new DateTime(2026, 5, 25), "Lundi de Pentecôte", false), w_lstJours[5]);

                        // Pour M1 seule.
                        w_frm.trv_List.UncheckNode(w_frm.trv_List.Nodes[0].Nodes[1]);
                        // Ajouter raises one message box, whose text is checked after the window
                        // closes.
                        Modale(Message(w_lstMessages), () => w_frm.btn_Ajouter.PerformClick());

                        // Une liste personnalisée : un jour de plus, montré (sa couleur lit son groupe), puis enregistrée.
                        w_frm.tsb_Personaliser.PerformClick();
                        Modale(f =>
                        {
                            var w_Jour = (frm_DetailJourFerie)f;
                            w_Jour.Libelle = "Fête locale";
                            w_Jour.Date = new DateTime(2026, 6, 20);
                            w_Jour.btn_OK.PerformClick();
                        }, () => w_frm.tsb_Ajouter.PerformClick());
                        // Refresh repaints the grid so the new row is formatted before it is
                        // looked up.
                        w_frm.gri_Liste.Refresh();
                        Assert.Contains(Lignes(w_frm), r => "Fête locale".Equals(r["Libelle"]));
                        w_frm.btn_Enregistrer.PerformClick();
                        // After saving, the country list selects the custom 2026-FR list, whose
                        // grid holds the 11 French days plus the custom one.
                        Assert.Equal("2026-FR", ((cboItem)w_frm.cbo_Pays.SelectedItem).Valeur);
                        Assert.Equal(12, w_frm.gri_Liste.Rows.Count);
                    });
                    Assert.Equal(new[] { "Traitement terminé" }, w_lstMessages);

                    // Le 1er mai est férié dans le calendrier de M1, pas le lundi de Pentecôte (décoché) ; M2 n'a rien.
                    DataRow w_Mai = null;
                    // Only M1's calendar is opened; M2 is checked afterwards through the duration
                    // computation.
                    w_oTest.Ouvrir<frmListeCalendriers>("rbtCalendriers_Calendrier_Detail", w_Liste => Modale(f =>
                    {
                        // 1 May 2026 is a Friday, in the week beginning 27 April, so it sits in
                        // column J5.
                        w_Mai = Semaine((frmCalendrierUnique)f, new DateTime(2026, 4, 27));
                        // 25 May is that week's Monday (J1) and keeps the standard day type
                        // because it was unticked.
                        Assert.Equal("JT_STD", Semaine((frmCalendrierUnique)f, new DateTime(2026, 5, 25))["J1"]);
                        f.DialogResult = DialogResult.Cancel;
                    }, () => w_Liste.ts_btn_Liste_Modifier.PerformClick()));
                    Assert.Equal(("JT_FERIE", "F"), (w_Mai["J5"], w_Mai["J5_TYP"]));
                    var w_oChrono = w_oTest.Fenetre.Planning.Chrono;
                    // Over 1 May, M1 gives 0 because the day is a holiday, while M2 keeps 480 for
                    // its standard day.
                    Assert.Equal(new[] { 0L, 480L }, new[] { "M1", "M2" }.Select(c => (long)w_oChrono.Calendrier_CalcDuration(new DateTime(2026, 5, 1), new DateTime(2026, 5, 2), c)));
                }
            }
            finally
            {
                // Only a folder created by this test is removed.
                if (w_blnCopie)
                    Directory.Delete(w_strXml, true);
            }
        }

        [Fact]
        public void The_base_week_and_day_types_are_painted_in_their_colours_under_readable_labels_in_the_overview_and_a_machine_calendar_that_shows_its_seven_days()
        {
            using (var w_oTest = new Atelier())
            {
                var ds = w_oTest.Fenetre.Planning.dsCalendrier;
                // Peinte, la cellule de la deuxième ligne de la colonne du champ p_strChamp a pour fond (un coin) la
                // couleur du type, et un libellé plus sombre s'y écrit.
                void Peinte(CalreVo.Controls.VSDataGridView p_Grille, string p_strChamp, int p_intCouleur)
                {
                    // The whole grid is rendered into a bitmap of its own size, so cell rectangles
                    // map directly to pixels.
                    using (var w_Image = new System.Drawing.Bitmap(p_Grille.Width, p_Grille.Height))
                    {
                        p_Grille.DrawToBitmap(w_Image, new System.Drawing.Rectangle(System.Drawing.Point.Empty, w_Image.Size));
                        // Row index 1 is the grid's second row; the cell is found by the column
                        // bound to p_strChamp.
                        var r = p_Grille.GetCellDisplayRectangle(p_Grille.Columns.Cast<DataGridViewColumn>().Single(c => c.DataPropertyName == p_strChamp).Index, 1, false);
                        // A pixel 4 px inside the bottom-right corner is taken as the cell
                        // background, away from the label.
                        var w_Fond = w_Image.GetPixel(r.Right - 4, r.Bottom - 4);
                        Assert.Equal(p_intCouleur, w_Fond.ToArgb());
                        // Scans the left half of the cell, 3 px in from top and bottom, for a
                        // pixel whose brightness is more than 0.2 below the background, i.e. label
                        // ink.
                        Assert.Contains(Enumerable.Range(r.X + 2, r.Width / 2).SelectMany(x => Enumerable.Range(r.Y + 3, r.Height - 6).Select(y => w_Image.GetPixel(x, y))), c => c.GetBrightness() < w_Fond.GetBrightness() - 0.2);
                    }
                }
                // In the overview, M1's week column is painted in the ST_STD colour.
                w_oTest.Ouvrir<frmCalendrierRessouces>("rbtCalendriers_Calendrier_Generale", f => Peinte(f.gri_Calendrier, "M1_SEM", ds.SEMAINE_TYPE.FindByCOD_SEMAINE_TYPE("ST_STD").COULEUR));
                w_oTest.Ouvrir<frmListeCalendriers>("rbtCalendriers_Calendrier_Detail", w_Liste => Modale(f =>
                {
                    // Ouvert sur le 1er janvier, un jeudi, il montre ses sept jours, de lundi à dimanche.
                    Application.DoEvents();
                    var w_Grille = ((frmCalendrierUnique)f).gri_Calendrier;
                    // Each column J1_LIB to J7_LIB has a non-zero width on row 0, so all seven
                    // days are on screen; the message names the failing day.
                    Assert.All(Enumerable.Range(1, 7), j => Assert.True(w_Grille.GetCellDisplayRectangle(w_Grille.Columns.Cast<DataGridViewColumn>().Single(c => c.DataPropertyName == "J" + j + "_LIB").Index, 0, false).Width > 0, "J" + j));
                    // Column J5 (Friday) shows the standard day type, and column J6 (Saturday)
                    // shows JT_NT.
                    Peinte(((frmCalendrierUnique)f).gri_Calendrier, "J5_LIB", ds.JOUR_TYPE.FindByCOD_JOUR_TYPE("JT_STD").COULEUR);
                    Peinte(((frmCalendrierUnique)f).gri_Calendrier, "J6_LIB", ds.JOUR_TYPE.FindByCOD_JOUR_TYPE("JT_NT").COULEUR);
                    f.DialogResult = DialogResult.Cancel;
                }, () => w_Liste.ts_btn_Liste_Modifier.PerformClick()));
            }
        }

        [Fact]
        public void Two_copied_weeks_pasted_on_the_last_but_one_week_of_a_calendar_fill_the_last_week_too()
        {
            using (var w_oTest = new Atelier())
            {
                // La deuxième semaine de 2026 de M1 a son lundi de 24 h.
                Assert.True(CalendriersTestHelper.Controleur(w_oTest.Fenetre.Planning).set_Jour_Type("M1", new DateTime(2026, 1, 5), 1, "JT_24H", false, true));
                // Le calendrier de M1 ouvert en modification, comme la liste des calendriers l'ouvre.
                using (var w_frm = new frmCalendrierUnique(w_oTest.Bag, w_oTest.Fenetre.Planning))
                {
                    // Opens the form as the list's Modifier does, in modification mode on M1 at 1
                    // January 2026.
                    w_frm.Formulaire_Configurer(DirectPlanning.eModeSaisie.Modification, "M1", new DateTime(2026, 1, 1));
                    w_frm.Show();
                    // Les deux premières semaines copiées, collées sur l'avant-dernière (la 52e des 53).
                    w_frm.gri_Calendrier.RowSelectionChange(0);
                    w_frm.gri_Calendrier.RowSelectionAdd(1);
                    w_frm.tsb_Copier.PerformClick();
                    // Row 51 is the week of 21 December 2026, and the second copied week falls on
                    // row 52, whose Monday is 28 December; that Monday gets row 1's JT_24H.
                    w_frm.gri_Calendrier.RowSelectionChange(51);
                    w_frm.tsb_Coller.PerformClick();
                    Assert.Equal("JT_24H", Semaine(w_frm, new DateTime(2026, 12, 28))["J1"]);
                }
            }
        }

        [Fact]
        public void A_week_type_with_no_label_is_refused_with_its_message_and_the_overview_shows_the_weeks_of_each_machine()
        {
            using (var w_oTest = new Atelier())
            {
                var w_lstMessages = new List<string>();
                bool w_blnOuverte = false;
                w_oTest.Ouvrir<frmListeSemainesType>("rbtCalendriers_Semaines_Type", w_Liste => Modale(f =>
                {
                    var w_Semaine = (frmDetailSemaineTypeV2)f;
                    // A new week type opens with an empty label.
                    Assert.Equal(string.Empty, w_Semaine.txt_Libelle.BoxText);
                    // OK with no label raises the message captured here. w_blnOuverte then records
                    // that the dialog stayed open, before Annuler closes it.
                    Modale(Message(w_lstMessages), () => w_Semaine.btn_OK.PerformClick());
                    w_blnOuverte = w_Semaine.Visible;
                    w_Semaine.btn_Annuler.PerformClick();
                }, () => w_Liste.ts_btn_Liste_Nouveau.PerformClick()));
                Assert.Equal(new[] { "Le libellé de la semaine type doit être saisi." }, w_lstMessages);
                Assert.True(w_blnOuverte);
                // No ST_001 row exists after the refusal and the cancel.
                Assert.Null(w_oTest.Fenetre.Planning.dsCalendrier.SEMAINE_TYPE.FindByCOD_SEMAINE_TYPE("ST_001"));

                // La vue générale peinte : une bande par machine au-dessus de sa colonne, ses 53 semaines.
                w_oTest.Ouvrir<frmCalendrierRessouces>("rbtCalendriers_Calendrier_Generale", w_frm =>
                {
                    // Refresh paints the overview before its groups and bound rows are read.
                    w_frm.gri_Calendrier.Refresh();
                    // One group per machine, in M1 then M2 order, labelled with the resource
                    // label.
                    Assert.Equal(new[] { "Machine M1", "Machine M2" }, w_frm.gri_Calendrier.Groupes.Values.Select(g => g.Libelle));
                    var w_Semaines = ((DataSet)w_frm.gri_Calendrier.Datasource).Tables["Calendriers"].Rows.Cast<DataRow>().ToList();
                    Assert.Equal(53, w_Semaines.Count);
                    // Every one of the 53 week rows reads Standard in both the M1 and the M2
                    // column.
                    Assert.Equal(new object[] { "Standard" }, w_Semaines.SelectMany(r => new[] { r["M1"], r["M2"] }).Distinct());
                });
            }
        }
    }
}
