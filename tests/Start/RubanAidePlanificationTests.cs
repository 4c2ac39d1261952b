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
        /// <summary>Un planning de deux machines, une tâche sur chacune, enregistré puis ouvert dans la fenêtre principale.</summary>
        internal static frmMain Ouvrir_Planning(string p_strDossier)
        {
            var w_oPlanning = new ClaAppPlanning(new claBag(), false);
            w_oPlanning.Nouveau(eTypePlanning.eOrdonnancement);
            w_oPlanning.Creation_Enregistrements_Base();
            w_oPlanning.Creation_Enregistrement_base_calendriers();
            long w_Id = 0;
            foreach (string w_strCode in new[] { "M1", "M2" })
            {
                var w_Ressource = w_oPlanning.dsRessource.RESSOURCE.NewRow();
                w_Ressource["COD_RESSOURCE"] = w_strCode;
                w_Ressource["LIB_RESSOURCE"] = "Machine " + w_strCode;
                w_oPlanning.dsRessource.RESSOURCE.Rows.Add(w_Ressource);
                var w_Tache = w_oPlanning.dsTache.TACHE.InitNewRow(++w_Id);
                w_Tache.LIB_TACHE = "Tâche " + w_Id;
                w_Tache.COD_RESSOURCE = w_strCode;
                w_Tache.DATE_DEBUT_TACHE = new DateTime(2024, 3, 4, 8, 0, 0);
                w_Tache.DATE_FIN_TACHE = w_Tache.DATE_DEBUT_TACHE.AddHours(2);
                w_Tache.DUREE_TACHE_PLANIFIEE = 120;
                w_oPlanning.dsTache.TACHE.AddTACHERow(w_Tache);
            }
            var w_Fichier = new claFileInfo { Est_Fichier = true, FilePath = Path.Combine(p_strDossier, "atelier.dpl2"), Nom_Courant = "Atelier" };
            Assert.True(w_oPlanning.EnregistrerSous(w_Fichier), w_oPlanning.DerniereErreur);
            frmMain w_frm = FenetrePrincipaleTests.Demarrer(new claBag());
            // Sans licence, le planning s'ouvre après le message qui le dit.
            Tests.Gantt.GanttEcranTests.Repondre(DialogResult.OK, () => w_frm.Fichier_Ouvrir_DocumentRecent(w_Fichier));
            Assert.NotNull(w_frm.Planning);
            return w_frm;
        }

        /// <summary>Ferme la fenêtre principale sans enregistrer le planning changé.</summary>
        internal static void Fermer(frmMain p_frm)
        {
            Tests.Gantt.GanttEcranTests.Repondre(DialogResult.No, () => p_frm.Close());
            p_frm.Dispose();
        }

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
