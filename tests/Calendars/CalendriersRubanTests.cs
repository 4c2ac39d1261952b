using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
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
            public Atelier() : base(p =>
            {
                p.SysRegistre.Planning_Demonstration = true;
                p.SysRegistre.Date_Jour_Planning_Demonstration = new DateTime(2026, 3, 2);
                var w_Groupe = p.dsRessource.GROUPE_RESSOURCE.NewRow();
                w_Groupe["COD_GROUPE_RESSOURCE"] = "ATELIER";
                w_Groupe["LIB_GROUPE_RESSOURCE"] = "Atelier";
                p.dsRessource.GROUPE_RESSOURCE.Rows.Add(w_Groupe);
                var w_M2 = p.dsRessource.RESSOURCE.NewRow();
                w_M2["COD_RESSOURCE"] = "M2";
                w_M2["LIB_RESSOURCE"] = "Machine M2";
                p.dsRessource.RESSOURCE.Rows.Add(w_M2);
                foreach (string w_strCode in new[] { "M1", "M2", "BaseCalendar" })
                {
                    var w_Machine = p.dsRessource.RESSOURCE.FindByCOD_RESSOURCE(w_strCode);
                    if (w_Machine != null)
                    {
                        w_Machine["COD_GROUPE_RESSOURCE"] = "ATELIER";
                        w_Machine.COD_CALENDRIER = w_strCode;
                    }
                    Assert.True(CalendriersTestHelper.Controleur(p).set_Semaine_Annuelle(w_strCode, 2026, "ST_STD"));
                }
            })
            {
            }

            /// <summary>Clique la commande p_strBouton de l'onglet ; p_Fenetre reçoit la fenêtre qu'elle ouvre, fermée ensuite.</summary>
            public void Ouvrir<T>(string p_strBouton, Action<T> p_Fenetre) where T : Form
            {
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

        [Fact]
        public void A_whole_day_day_type_is_made_from_its_list_a_cancelled_one_leaves_no_shift_and_a_calendar_shows_its_whole_day_shift_from_the_list_and_the_time_scale_view()
        {
            using (var w_oTest = new Atelier())
            {
                var ds = w_oTest.Fenetre.Planning.dsCalendrier;
                var w_lstFactions = new List<string>();
                void Faction(Control p_Parent) => w_lstFactions.Add(((ctlDetailJourTypeScroll)p_Parent.Controls["Jour"]).lbl_Nom_Faction.Text);
                w_oTest.Ouvrir<frmListeJoursTypeV2>("rbtCalendriers_Jour_Type", w_Liste =>
                {
                    // « Travaillé » coché, puis OK ; le second, coché de même, est annulé.
                    foreach (bool w_blnOK in new[] { true, false })
                        Modale(f =>
                        {
                            var w_Jour = (frmDetailJourTypeV2)f;
                            w_Jour.chk_Jour.Checked = true;
                            Faction(w_Jour.flp_Controles);
                            w_Jour.txt_Designation.BoxText = "Journée";
                            (w_blnOK ? w_Jour.btn_OK : w_Jour.btn_Annuler).PerformClick();
                        }, () => w_Liste.ts_btn_Liste_Nouveau.PerformClick());
                    Assert.Contains(((DataView)w_Liste.gri_Liste.DataSource).Cast<DataRowView>(), r => "Journée".Equals(r["LIB_JOUR_TYPE"]));
                });
                Assert.True(ds.JOUR_TYPE.FindByCOD_JOUR_TYPE("JT_001").FLAG_FACTION_JOUR_ACTIVE);
                Assert.Null(ds.JOUR_TYPE.FindByCOD_JOUR_TYPE("JT_002"));
                Assert.Equal(new[] { "JT_001", "JT_24H", "JT_STD" }, ds.DETAIL_JOUR_TYPE.Select(r => r.COD_JOUR_TYPE).OrderBy(c => c));

                // Le calendrier de M1 (Modifier de la liste) et celui de l'échelle des temps montrent la faction de leur jour courant.
                w_oTest.Ouvrir<frmListeCalendriers>("rbtCalendriers_Calendrier_Detail", w_Liste => Modale(f =>
                {
                    Faction(((frmCalendrierUnique)f).pan_Detail_Jours);
                    f.DialogResult = DialogResult.Cancel;
                }, () => w_Liste.ts_btn_Liste_Modifier.PerformClick()));
                w_oTest.Ouvrir<frmCalendrierUnique>("rbtCalendriers_Echelle_Temps", f => Faction(f.pan_Detail_Jours));
                Assert.Equal(Enumerable.Repeat("Plage horaire", 4), w_lstFactions);
            }
        }
    }
}
