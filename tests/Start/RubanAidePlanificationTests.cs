using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DirectPlanning;
using DirectPlanning.AppLayer;
using DirectPlanning.WinLayer;
using Xunit;

namespace Tests.Start
{
    /// <summary>L'onglet « Aide à la planification » du ruban, sur un planning de deux machines ouvert dans la fenêtre principale.</summary>
    [Collection("WinForms")]
    public class RubanAidePlanificationTests
    {
        /// <summary>Les boutons d'un onglet (et ceux de leurs listes), par texte.</summary>
        internal static List<RibbonItem> Commandes(frmMain p_frm, string p_strOnglet)
        {
            var w_lst = new List<RibbonItem>();
            void Ajouter(RibbonItem p_Item)
            {
                w_lst.Add(p_Item);
                if (p_Item is RibbonButton w_Bouton)
                    foreach (RibbonItem w_Sous in w_Bouton.DropDownItems)
                        Ajouter(w_Sous);
                if (p_Item is RibbonItemGroup w_Groupe)
                    foreach (RibbonItem w_Sous in w_Groupe.Items)
                        Ajouter(w_Sous);
            }
            var w_Onglet = p_frm.ribMain.Tabs.Cast<RibbonTab>().Single(t => t.Text == p_strOnglet);
            foreach (RibbonPanel w_Panneau in w_Onglet.Panels)
                foreach (RibbonItem w_Item in w_Panneau.Items)
                    Ajouter(w_Item);
            return w_lst;
        }

        /// <summary>Clique la commande p_strTexte de l'onglet ; chaque fenêtre modale ouverte est annulée. Rend leurs types.</summary>
        internal static List<Type> Cliquer(frmMain p_frm, string p_strOnglet, string p_strTexte)
        {
            RibbonItem w_Item = Commandes(p_frm, p_strOnglet).Single(i => i.Text == p_strTexte);
            Assert.True(w_Item.Enabled, p_strTexte);
            return FenetrePrincipaleTests.Fenetres(f => f.DialogResult = DialogResult.Cancel, () => w_Item.PerformClick());
        }

        [Fact]
        public void Each_command_of_the_tab_sets_its_mode_or_opens_its_screen()
        {
            const string ONGLET = "Aide à la planification";
            using (var w_oTest = new Tests.Gantt.GanttTestHelper())
            {
                frmMain w_frm = w_oTest.Main;
                var w_Registre = w_frm.Planning.SysRegistre;
                bool w_blnAide = w_Registre.Mode_Aide_Planification;
                Cliquer(w_frm, ONGLET, ONGLET);
                Assert.NotEqual(w_blnAide, w_Registre.Mode_Aide_Planification);

                Cliquer(w_frm, ONGLET, "Calage au plus tôt (à gauche)");
                Assert.True(w_Registre.Mode_Calage_Gauche);
                Cliquer(w_frm, ONGLET, "Calage au plus tard (à droite)");
                Assert.True(w_Registre.Mode_Calage_Droite);
                Assert.False(w_Registre.Mode_Calage_Gauche);
                Cliquer(w_frm, ONGLET, "Sans calage");
                Assert.False(w_Registre.Mode_Calage_Gauche || w_Registre.Mode_Calage_Droite);

                Cliquer(w_frm, ONGLET, "Les tâches en amont uniquement (F6)");
                Assert.Equal((int)claAppGestionTache.eTypeDeplacementGrouper.Amont, w_Registre.Mode_Deplacement_Grouper);
                Cliquer(w_frm, ONGLET, "Toutes les tâches de la gamme (F7)");
                Assert.Equal((int)claAppGestionTache.eTypeDeplacementGrouper.Aussi_Grouper, w_Registre.Mode_Deplacement_Grouper);
                Cliquer(w_frm, ONGLET, "Les tâches en aval uniquement (F8)");
                Assert.Equal((int)claAppGestionTache.eTypeDeplacementGrouper.Aval, w_Registre.Mode_Deplacement_Grouper);

                Assert.Equal(new[] { typeof(frmDialogDatesPlanning) }, Cliquer(w_frm, ONGLET, "Définir les dates limites"));
                Assert.Equal(new[] { typeof(frmRegroupementTacheRessource) }, Cliquer(w_frm, ONGLET, "Regroupement global"));
                Assert.Equal(new[] { typeof(frmHistogrammeCharge) }, Cliquer(w_frm, ONGLET, "Histogramme de charge"));
            }
        }
    }
}
