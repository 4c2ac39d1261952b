/*
 * Drives the Gantt of a planning opened by GanttTestHelper the way a user would: it reads bar
 * positions from the nodes, sends left clicks through Control's protected mouse handlers, picks
 * ribbon entries, and then checks group names, node fields and rendered pixels. Barre and Cliquer
 * work as a pair. Barre gives the top-left point of a task's bar in view coordinates, and callers
 * add a small offset to land inside the bar before Cliquer clicks there. Each test builds its own
 * helper in a using block, so the main window is closed and the temporary folder deleted even when
 * an assertion fails.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NETRONIC.XGantt;
using Tests.Start;
using Xunit;

namespace Tests.Gantt
{
    /// <summary>Le Gantt tel que l'utilisateur le voit et s'en sert : barres, lignes, couleurs, création à la souris, annulation.</summary>
    [Collection("WinForms")]
    public class GanttAffichageTests
    {
        /// <summary>Le coin haut gauche de la barre de la tâche p_Id, dans le Gantt.</summary>
        internal static Point Barre(GanttTestHelper p_oTest, long p_Id)
        {
            // GetPositionInView fills both coordinates through ref, so they must be initialised
            // first; the result is the node's left reference point in the view's coordinates.
            int w_X = 0, w_Y = 0;
            p_oTest.Noeud(p_Id).GetPositionInView(VcViewReferencePoint.eVcLeft, VcNodeReferencePoint.eVcLeft, ref w_X, ref w_Y);
            return new Point(w_X, w_Y);
        }

        /// <summary>Un clic gauche de la souris au point p_Point du Gantt.</summary>
        internal static void Cliquer(VcGantt p_Gantt, Point p_Point)
        {
            // OnMouseDown then OnMouseUp is the order a real click delivers. Both are protected on
            // Control, hence the reflection lookup with Instance and NonPublic. Each call gets its
            // own left-button, single-click MouseEventArgs with a zero wheel delta.
            foreach (string w_strMethode in new[] { "OnMouseDown", "OnMouseUp" })
                typeof(Control).GetMethod(w_strMethode, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(p_Gantt, new object[] { new MouseEventArgs(MouseButtons.Left, 1, p_Point.X, p_Point.Y, 0) });
        }

        [Fact]
        public void A_new_planning_shows_its_tasks_as_bars_on_the_labelled_rows_of_their_machines_without_colour_warning()
        {
            using (var w_oTest = new GanttTestHelper(false))
            {
                // The private flag _blnAlerteCouleur is read by reflection and must still be false
                // once this planning is open.
                Assert.False((bool)typeof(DirectPlanning.WinLayer.frmMain).GetField("_blnAlerteCouleur", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(w_oTest.Main));
                PictureBox w_Logo = w_oTest.Gantt.pic_logo;
                // Tasks 1 and 2 belong on M1 and task 3 on M2. For each task, the node's parent
                // group must carry the machine label and the grandparent group the section label.
                foreach (var (w_Id, w_strMachine) in new[] { (1L, "Machine M1"), (2L, "Machine M1"), (3L, "Machine M2") })
                {
                    Assert.Equal(w_strMachine, w_oTest.Noeud(w_Id).SuperGroup.Name);
                    Assert.Equal("Atelier", w_oTest.Noeud(w_Id).SuperGroup.SuperGroup.Name);
                    // A point 1 px right and 12 px down from the bar's corner must not fall inside
                    // the logo while the logo is visible.
                    Assert.False(w_Logo.Visible && w_Logo.Bounds.Contains(Barre(w_oTest, w_Id) + new Size(1, 12)));
                }
                // Task 4, the only task the helper flags as still to plan, sits under a group
                // named with the [*] suffix rather than under the plain Machine M2 group.
                Assert.Equal("Machine M2 [*]", w_oTest.Noeud(4).SuperGroup.Name);
            }
        }

        [Fact]
        public void A_machine_without_section_shows_its_label_on_its_row_under_none()
        {
            // M1 et ses tâches n'ont pas de section.
            using (var w_oTest = new GanttTestHelper(false, p =>
            {
                // Both the machine row and each of its tasks lose their section code, so neither
                // side still points at ATELIER; the Gantt then files them under the label
                // Aucun(e).
                p.dsRessource.RESSOURCE.FindByCOD_RESSOURCE("M1")["COD_GROUPE_RESSOURCE"] = DBNull.Value;
                foreach (var w_Tache in p.dsTache.TACHE.Where(t => t.COD_RESSOURCE == "M1"))
                    w_Tache["COD_GROUPE_RESSOURCE"] = DBNull.Value;
            }))
            {
                Assert.Equal("Machine M1", w_oTest.Noeud(1).SuperGroup.Name);
                Assert.Equal("Aucun(e)", w_oTest.Noeud(1).SuperGroup.SuperGroup.Name);
            }
        }

        [Fact]
        public void Sections_and_machines_of_the_same_order_each_keep_their_row()
        {
            // The display mode of a new planning sorts sections and machines by their order: a second
            // section and M2 take the order of the first ones.
            using (var w_oTest = new GanttTestHelper(false, p =>
            {
                var w_Sections = p.dsGroupeRessource.GROUPE_RESSOURCE;
                // The new section copies the ORDRE of the only existing section, and Single throws
                // if there is more than one. M2 then copies M1's ORDRE, so both sort keys end up
                // with ties.
                w_Sections.Rows.Add(w_Sections.NewRow().Remplir(("COD_GROUPE_RESSOURCE", "MONTAGE"), ("LIB_GROUPE_RESSOURCE", "Montage"), ("ORDRE", w_Sections.Single()["ORDRE"])));
                p.dsRessource.RESSOURCE.FindByCOD_RESSOURCE("M2")["ORDRE"] = p.dsRessource.RESSOURCE.FindByCOD_RESSOURCE("M1")["ORDRE"];
            }))
            {
                // Despite the equal orders, M1 and M2 keep separate rows, and M2 stays under
                // Atelier rather than moving to the new section.
                Assert.Equal("Machine M1", w_oTest.Noeud(1).SuperGroup.Name);
                Assert.Equal("Machine M2", w_oTest.Noeud(3).SuperGroup.Name);
                Assert.Equal("Atelier", w_oTest.Noeud(3).SuperGroup.SuperGroup.Name);
            }
        }

        [Fact]
        public void Colour_by_machine_after_a_click_on_a_bar_gives_every_bar_the_colour_of_its_machine()
        {
            using (var w_oTest = new GanttTestHelper())
            {
                // The click lands 1 px right and 12 px down from bar 1's corner, and must leave
                // task 1 as the only selected task before the colour mode changes.
                Cliquer(w_oTest.Gantt.Gantt, Barre(w_oTest, 1) + new Size(1, 12));
                Assert.Equal(new[] { 1L }, w_oTest.Gantt.GetListeTacheSelectionnee());
                var w_Couleur = w_oTest.Main.rcbAffichage_Couleur;
                foreach (string w_strZone in new[] { "COD_GROUPE_RESSOURCE", "COD_RESSOURCE" })
                {
                    // Picks the dropdown entry whose Value equals the zone code: first colour by
                    // section, then colour by machine.
                    w_Couleur.SelectionnerParUtilisateur(w_Couleur.DropDownItems.Cast<RibbonItem>().Single(i => (string)i.Value == w_strZone));
                    foreach (long w_Id in new long[] { 1, 2, 3 })
                    {
                        var w_Tache = w_oTest.Planning.dsTache.TACHE.FindByID_TACHE(w_Id);
                        // The expected colour is the machine's COULEUR in machine mode and the
                        // section's COULEUR otherwise, each looked up from the task's own codes.
                        int w_intAttendue = w_strZone == "COD_RESSOURCE" ? w_oTest.Planning.dsRessource.RESSOURCE.FindByCOD_RESSOURCE(w_Tache.COD_RESSOURCE).COULEUR
                            : w_oTest.Planning.dsGroupeRessource.GROUPE_RESSOURCE.FindByCOD_GROUPE_RESSOURCE(w_Tache.COD_GROUPE_RESSOURCE).COULEUR;
                        // The node's field 16 is converted to an int and must equal that ARGB
                        // value.
                        Assert.Equal(w_intAttendue, Convert.ToInt32(w_oTest.Noeud(w_Id).get_DataField(16)));
                    }
                }

                // La barre de la tâche 3 est dessinée de la couleur de M2.
                VcGantt w_Gantt = w_oTest.Gantt.Gantt;
                // The Gantt is drawn with Dessiner into a bitmap the size of the control, so the
                // pixel that is read depends only on that drawing.
                using (var w_Image = new Bitmap(w_Gantt.Width, w_Gantt.Height))
                {
                    using (var w_Graphique = Graphics.FromImage(w_Image))
                        w_Gantt.Dessiner(w_Graphique, w_Gantt.ClientRectangle);
                    // An offset of (2, 6) from bar 3's corner reads a pixel inside the bar.
                    Point w_Point = Barre(w_oTest, 3) + new Size(2, 6);
                    Assert.Equal(w_oTest.Planning.dsRessource.RESSOURCE.FindByCOD_RESSOURCE("M2").COULEUR, w_Image.GetPixel(w_Point.X, w_Point.Y).ToArgb());
                }
            }
        }

        [Fact]
        public void After_picking_another_display_mode_non_working_time_is_shaded_and_condense_collapses_the_weekend()
        {
            // Un second mode, « Sections » ; l'échelle des temps travaille de 8 h à 17 h en semaine.
            using (var w_oTest = new GanttTestHelper(true, p =>
            {
                var w_Modes = p.dsModeAffichage.MODE_AFFICHAGE;
                var w_Sections = w_Modes.NewRow();
                // The new mode starts as a copy of every column of the single existing mode; it
                // then gets ID 2 and the label Sections.
                w_Sections.ItemArray = w_Modes.Single().ItemArray;
                w_Modes.Rows.Add(w_Sections.Remplir(("ID_MODE_AFFICHAGE", 2), ("LIB_MODE_AFFICHAGE", "Sections")));
                // Years 2023 to 2025 of BaseCalendar get the ST_STD weekly pattern, so the dates
                // around the test Monday fall in a year that has a pattern.
                foreach (short w_shtAnnee in new short[] { 2023, 2024, 2025 })
                    p.dsCalendrier.CALENDRIER_ANNEE.Rows.Add(p.dsCalendrier.CALENDRIER_ANNEE.NewRow().Remplir(("COD_CALENDRIER", "BaseCalendar"), ("ANNEE", w_shtAnnee), ("COD_SEMAINE_TYPE_ANNUELLE", "ST_STD")));
            }))
            {
                // Commandes lists the items of the Affichage ribbon tab; the combo box and the
                // check box are then found there by their captions.
                var w_Commandes = RubanAidePlanificationTests.Commandes(w_oTest.Main, "Affichage");
                var w_Affichage = (RibbonComboBox)w_Commandes.Single(i => i.Text == "Affichage :");
                w_Affichage.SelectionnerParUtilisateur(w_Affichage.DropDownItems.Single(i => i.Text == "Sections"));

                // Le lundi avant 8 h est grisé sous les lignes, pas après.
                VcGantt w_Gantt = w_oTest.Gantt.Gantt;
                using (var w_Image = new Bitmap(w_Gantt.Width, w_Gantt.Height))
                {
                    // The row 4 px above the bottom of the diagram area lies below the task rows,
                    // where shading is visible on white.
                    w_Gantt.DrawToBitmap(w_Image, w_Gantt.ClientRectangle);
                    int w_Y = w_Gantt.ZoneDiagramme.Bottom - 4;
                    // Monday at 7:30 falls before the working day and must not be white; Monday at
                    // 9:00 falls inside it and must be white.
                    Assert.NotEqual(Color.White.ToArgb(), w_Image.GetPixel(w_Gantt.XDeDate(GanttTestHelper.LUNDI.AddHours(7.5)), w_Y).ToArgb());
                    Assert.Equal(Color.White.ToArgb(), w_Image.GetPixel(w_Gantt.XDeDate(GanttTestHelper.LUNDI.AddHours(9)), w_Y).ToArgb());
                }

                // Condensée, l'échelle passe du vendredi 17 h au lundi 8 h.
                ((RibbonCheckBox)w_Commandes.Single(i => i.Text == "Condenser l'échelle des temps")).Checked = true;
                // With the condensed scale, Friday 17 h (Monday plus four days) and the next
                // Monday 8 h map to the same x, so the stretch between them has zero width.
                Assert.Equal(w_Gantt.XDeDate(GanttTestHelper.LUNDI.AddDays(4).AddHours(17)), w_Gantt.XDeDate(GanttTestHelper.LUNDI.AddDays(7).AddHours(8)));
            }
        }

        [Fact]
        public void A_click_in_creation_mode_on_a_machine_row_goes_to_the_new_task_of_that_row()
        {
            using (var w_oTest = new GanttTestHelper())
            {
                // The creation-mode button makes the next click on the Gantt create a task.
                w_oTest.Main.rbtAccueil_ModeCreation_Tache.PerformClick();
                var w_lstMessages = new System.Collections.Generic.List<string>();
                // Each window that opens during the click is recorded as its title plus its
                // private msgbox_text field, which adds nothing when the form has no such field;
                // the window is then closed with OK. The click lands 60 px left of bar 3's corner,
                // on M2's row but outside the bar.
                FenetrePrincipaleTests.Fenetres(f =>
                {
                    w_lstMessages.Add(f.Text + " : " + f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(f));
                    f.DialogResult = DialogResult.OK;
                }, () => Cliquer(w_oTest.Gantt.Gantt, Barre(w_oTest, 3) + new Size(-60, 12)));

                // Le clic va jusqu'à la fiche de la nouvelle tâche, qui tient une vue WPF que Mono ne charge pas.
                Assert.StartsWith("Erreur création de tâche : Could not load file or assembly 'WindowsFormsIntegration", w_lstMessages.Single());
                // A missing journal file counts as empty text; the journal must not mention
                // obj_gantt_VcNodeCreating.
                string w_strJournal = File.Exists(w_oTest.Planning.Bag.Fichier_Journal) ? File.ReadAllText(w_oTest.Planning.Bag.Fichier_Journal) : string.Empty;
                Assert.DoesNotContain("obj_gantt_VcNodeCreating", w_strJournal);
            }
        }

        [Fact]
        public void The_row_s_detail_item_of_a_technical_element_projection_opens_its_sheet_without_error()
        {
            using (var w_oTest = new GanttTestHelper())
            {
                // Values follow each table's column order: first a configuration for technical
                // element number 2, then element A of that number with a silver colour.
                w_oTest.Planning.dsConfigElementTechnique.CONFIG_ELEMENT_TECHNIQUE.Rows.Add((short)2, "Matière", "Code matière", "Libellé matière");
                w_oTest.Planning.dsElementTechnique.ELEMENT_TECHNIQUE.Rows.Add((short)2, "A", "Acier", Color.Silver.ToArgb(), (short)1);
                // Le menu d'une ligne de matière porte la valeur de la ligne, comme le configure le clic droit.
                w_oTest.Gantt.pop_Projection_Autre.Tag = w_oTest.Planning.dsElementTechnique.ELEMENT_TECHNIQUE.FindByNUM_ELEMENT_TECHNIQUECOD_ELEMENT_TECHNIQUE(2, "A");
                w_oTest.Gantt.pop_Projection_Autre.Visible = true;
                // Record.Exception returns null when the click throws nothing.
                Assert.Null(Record.Exception(() => w_oTest.Gantt.pop_Projection_Autre.PerformClick()));
            }
        }

        [Fact]
        public void After_a_cancelled_postpone_a_move_is_undone_and_redone()
        {
            using (var w_oTest = new GanttTestHelper())
            {
                w_oTest.Gantt.Action_SelectionnerNoeud(1, false);
                // Fenetres returns the types of the windows that opened: exactly one postpone
                // dialog must appear, and it is cancelled.
                Assert.Equal(new[] { typeof(DirectPlanning.WinLayer.frmDialogReporterTache) },
                    FenetrePrincipaleTests.Fenetres(f => f.DialogResult = DialogResult.Cancel, () => w_oTest.Gantt.pop_Tache_Reporter_Date.PerformClick()));

                // Task 1 is selected again after the cancel and moved to M2. The main window then
                // applies the modified tasks, and only after that is the node's row read.
                w_oTest.Gantt.Action_SelectionnerNoeud(1, false);
                w_oTest.Gantt.Action_Nodes_Deplacer_vers_Machine("M2");
                w_oTest.Main.MDI_Mettre_A_Jour_Taches_Modifiees();
                Assert.Equal("M2", w_oTest.Ligne(1));
                // Undo must bring task 1 back to M1 and redo must put it on M2, both in the table
                // and on the Gantt row. Redo comes second because it replays the undone move.
                foreach (var (w_Bouton, w_strMachine) in new[] { (w_oTest.Main.rbtQuick_Annuler, "M1"), (w_oTest.Main.rbtQuick_Retablir, "M2") })
                {
                    Assert.True(w_Bouton.Enabled);
                    w_Bouton.PerformClick();
                    Assert.Equal(w_strMachine, w_oTest.Planning.dsTache.TACHE.FindByID_TACHE(1).COD_RESSOURCE);
                    Assert.Equal(w_strMachine, w_oTest.Ligne(1));
                }
            }
        }
    }
}
