/*
 * Drives the picker forms and the button bar of the Windows layer without modal dialogs:
 * properties are set, Show or Formulaire_Configurer builds the form, and a click or a raised event
 * stands in for the user. The date picker is checked for its starting date and for closing with OK
 * on a chosen day; the free and code pickers get a dataset, table, columns and initial code, and
 * OK must hand back that code and its label as one-element arrays. The button bar must report the
 * clicked key through ButtonClick and keep exactly one button pressed. Cliquer and Planning come
 * from WinLayerTestHelper.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DirectPlanning;
using DirectPlanning.WinLayer;
using Xunit;
using static Tests.WinLayer.WinLayerTestHelper;

namespace Tests.Pickers
{
    public class PickersTests
    {
        [Fact]
        public void The_date_picker_starts_on_today_kept_within_its_limits_and_a_picked_day_closes_it()
        {
            var w_oLocal = new claBag().Local;
            using (var w_frm = new frmPickerDate(ref w_oLocal) { MinDate = new DateTime(2020, 1, 1), MaxDate = new DateTime(2020, 3, 31) })
            {
                w_frm.Show();
                // Today lies past MaxDate, so the starting date is held at the upper limit, 31
                // March 2020.
                Assert.Equal(new DateTime(2020, 3, 31), w_frm.DateChoisie);

                var w_Jour = new DateTime(2020, 2, 14);
                // SetDate only moves the calendar; the protected OnDateSelected is invoked by
                // reflection to raise the selection as a user's click would, which is what sets
                // DateChoisie and the OK result.
                w_frm.Dat_Saisie.SetDate(w_Jour);
                typeof(MonthCalendar).GetMethod("OnDateSelected", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(w_frm.Dat_Saisie, new object[] { new DateRangeEventArgs(w_Jour, w_Jour) });

                Assert.Equal(w_Jour, w_frm.DateChoisie);
                Assert.Equal(DialogResult.OK, w_frm.DialogResult);
            }
        }

        [Fact]
        public void The_free_picker_refuses_a_second_column_at_one_order_and_hands_back_the_initial_code()
        {
            var w_oPlanning = Planning();
            var w_Table = w_oPlanning.dsMethodesCalcul.METHODES_CALCUL;
            // Tuples are ID, label, active flag and order; method 2 is inactive, so the filter
            // FLAG_ACTIF = 1 AND TYPE = 1 hides it.
            foreach (var w_Methode in new[] { (1, "Cadence", true, 2), (2, "Ancienne", false, 1), (3, "Réglage", true, 3) })
            {
                var w_Row = w_Table.NewRow();
                w_Row["ID"] = w_Methode.Item1;
                w_Row["LIBELLE"] = w_Methode.Item2;
                w_Row["FLAG_ACTIF"] = w_Methode.Item3;
                w_Row["ORDRE"] = w_Methode.Item4;
                w_Row["TYPE"] = (short)1;
                w_Table.Rows.Add(w_Row);
            }

            using (var w_frm = new frmPickerLibre(w_oPlanning.Bag))
            {
                w_frm.ds_ListeCodes = w_oPlanning.dsMethodesCalcul;
                w_frm.Nom_DataTable = w_Table.TableName;
                w_frm.Nom_Colonne_Code = "ID";
                w_frm.Nom_Colonne_Libelle = "LIBELLE";
                w_frm.FiltreGrille = "FLAG_ACTIF = 1 AND TYPE = 1";
                w_frm.Options_Visible = false;
                w_frm.SelectionMultiplePermise = false;
                // The initial code is the ID as text; with single selection and no pick by the
                // user, OK returns it with its label Réglage.
                w_frm.Code_Initial = "3";
                // Ajoute_Colonne returns false when a position is already taken, so ORDRE is
                // refused at 1, held by LIBELLE, and accepted at 2.
                Assert.True(w_frm.Ajoute_Colonne(0, "ID", "ID", typeof(int), true, 100));
                Assert.True(w_frm.Ajoute_Colonne(1, "LIBELLE", "Libellé", typeof(string), true, -1));
                Assert.False(w_frm.Ajoute_Colonne(1, "ORDRE", "ORDRE", typeof(int), false, 100));
                Assert.True(w_frm.Ajoute_Colonne(2, "ORDRE", "ORDRE", typeof(int), false, 100));
                w_frm.Tri = "ORDRE";
                // Called last, once the data source, columns, filter and sort are all set.
                w_frm.Formulaire_Configurer();
                Cliquer(w_frm.btn_OK);

                Assert.Equal(DialogResult.OK, w_frm.DialogResult);
                Assert.Equal(new[] { "3" }, w_frm.Code_Choisi);
                Assert.Equal(new[] { "Réglage" }, w_frm.Libelle_Choisi);
            }
        }

        [Fact]
        public void The_button_bar_reports_the_clicked_key_and_keeps_one_button_pressed()
        {
            using (var w_ctl = new ctlFlowPanelBoutons())
            {
                var w_Boutons = new[] { "A", "B", "C" }.Select(k => w_ctl.Add_Button(k, "Ressource " + k, "Info " + k)).ToArray();
                object w_Cle = null;
                // e.Key carries the key given to Add_Button, here A, B or C.
                w_ctl.ButtonClick += (s, e) => w_Cle = e.Key;

                Cliquer(w_Boutons[1]);
                Assert.Equal("B", w_Cle);
                // Clicking B presses it and leaves the other two released.
                Assert.Equal(new[] { false, true, false }, w_Boutons.Select(b => b.Pressed).ToArray());

                // Selecting by key moves the pressed state from B to C without a click.
                w_ctl.Select_Button("C");
                Assert.Equal(new[] { false, false, true }, w_Boutons.Select(b => b.Pressed).ToArray());
            }
        }

        [Fact]
        public void The_code_picker_opens_on_the_initial_code_and_OK_hands_back_its_code_and_label()
        {
            var w_oPlanning = Planning();
            // Three units with codes H, P and T; P is the initial code.
            foreach (var w_Unite in new[] { ("H", "Heure"), ("P", "Pièce"), ("T", "Tonne") })
            {
                var w_Row = w_oPlanning.dsUniteOeuvre.UNITE_OEUVRE.NewRow();
                w_Row["COD_UNITE_OEUVRE"] = w_Unite.Item1;
                w_Row["LIB_UNITE_OEUVRE"] = w_Unite.Item2;
                w_oPlanning.dsUniteOeuvre.UNITE_OEUVRE.Rows.Add(w_Row);
            }

            using (var w_frm = new frmPickerCodeLib(w_oPlanning.Bag))
            {
                w_frm.ds_ListeCodes = w_oPlanning.dsUniteOeuvre;
                w_frm.Nom_DataTable = "UNITE_OEUVRE";
                w_frm.Nom_Colonne_Code = "COD_UNITE_OEUVRE";
                w_frm.Nom_Colonne_Libelle = "LIB_UNITE_OEUVRE";
                // An empty filter shows every unit.
                w_frm.FiltreGrille = "";
                w_frm.Options_Visible = false;
                w_frm.SelectionMultiplePermise = false;
                w_frm.Code_Initial = "P";
                w_frm.Formulaire_Configurer();
                Cliquer(w_frm.btn_OK);

                Assert.Equal(DialogResult.OK, w_frm.DialogResult);
                Assert.Equal(new[] { "P" }, w_frm.Code_Choisi);
                Assert.Equal(new[] { "Pièce" }, w_frm.Libelle_Choisi);
            }
        }
    }
}
