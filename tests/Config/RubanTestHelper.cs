using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DirectPlanning;
using DirectPlanning.AppLayer;
using DirectPlanning.WinLayer;
using Tests.Start;
using Xunit;

namespace Tests.Config
{
    /// <summary>
    /// La fenêtre principale ouverte comme Main l'ouvre (FenetrePrincipaleTests.Demarrer), sur un planning
    /// d'une machine et de deux tâches enregistré dans un fichier puis ouvert par les documents récents.
    /// </summary>
    internal sealed class RubanTestHelper : IDisposable
    {
        private readonly string _strAncien = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
        private readonly string _strDossier = Path.Combine(Path.GetTempPath(), "dp-ruban-" + Guid.NewGuid().ToString("N"));
        public readonly claBag Bag = new claBag();
        public readonly frmMain Fenetre;

        public RubanTestHelper()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _strDossier);
            Directory.CreateDirectory(_strDossier);
            var w_oPlanning = new ClaAppPlanning(Bag, false);
            w_oPlanning.Nouveau(eTypePlanning.eOrdonnancement);
            w_oPlanning.Creation_Enregistrements_Base();
            w_oPlanning.Creation_Enregistrement_base_calendriers();
            var w_Ressource = w_oPlanning.dsRessource.RESSOURCE.NewRow();
            w_Ressource["COD_RESSOURCE"] = "M1";
            w_Ressource["LIB_RESSOURCE"] = "Machine M1";
            w_oPlanning.dsRessource.RESSOURCE.Rows.Add(w_Ressource);
            foreach (long w_Id in new long[] { 1, 2 })
            {
                var w_Tache = w_oPlanning.dsTache.TACHE.InitNewRow(w_Id);
                w_Tache.LIB_TACHE = "Tâche " + w_Id;
                w_Tache["ID_TACHE_ERP"] = "OF-" + w_Id;
                w_Tache.COD_RESSOURCE = "M1";
                w_Tache.DATE_DEBUT_TACHE = new DateTime(2024, 3, 4, 6 + 2 * (int)w_Id, 0, 0);
                w_Tache.DATE_FIN_TACHE = w_Tache.DATE_DEBUT_TACHE.AddHours(2);
                w_Tache.DUREE_TACHE_PLANIFIEE = 120;
                w_oPlanning.dsTache.TACHE.AddTACHERow(w_Tache);
            }
            var w_Fichier = new claFileInfo { Est_Fichier = true, FilePath = Path.Combine(_strDossier, "atelier.dpl2"), Nom_Courant = "Atelier" };
            Assert.True(w_oPlanning.EnregistrerSous(w_Fichier), w_oPlanning.DerniereErreur);
            Fenetre = FenetrePrincipaleTests.Demarrer(Bag);
            // Sans licence, le planning s'ouvre après le message qui le dit.
            Tests.Gantt.GanttEcranTests.Repondre(DialogResult.OK, () => Fenetre.Fichier_Ouvrir_DocumentRecent(w_Fichier));
            Assert.NotNull(Fenetre.Planning);
        }

        /// <summary>Les boutons d'un onglet, ceux des listes déroulantes compris, dans l'ordre du ruban.</summary>
        public static IEnumerable<RibbonButton> Boutons(RibbonTab p_Onglet)
        {
            return p_Onglet.Panels.Cast<RibbonPanel>().SelectMany(p => Boutons(p.Items.Cast<RibbonItem>()));
        }

        private static IEnumerable<RibbonButton> Boutons(IEnumerable<RibbonItem> p_Items)
        {
            foreach (RibbonButton w_Bouton in p_Items.OfType<RibbonButton>())
            {
                yield return w_Bouton;
                foreach (RibbonButton w_Sous in Boutons(w_Bouton.DropDownItems.Cast<RibbonItem>()))
                    yield return w_Sous;
            }
        }

        /// <summary>Clique le bouton comme l'utilisateur ; chaque fenêtre modale qu'il ouvre est fermée par Annuler. Rend leurs types.</summary>
        public List<Type> Cliquer(RibbonButton p_Bouton, Action<Form> p_Reponse = null)
        {
            return FenetrePrincipaleTests.Fenetres(p_Reponse ?? (f => f.DialogResult = DialogResult.Cancel), () => p_Bouton.PerformClick());
        }

        public void Dispose()
        {
            // Le planning modifié est enregistré en quittant.
            FenetrePrincipaleTests.Fenetres(f => f.DialogResult = DialogResult.Yes, () => Fenetre.Close());
            Fenetre.Dispose();
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _strAncien);
            if (Directory.Exists(_strDossier))
                Directory.Delete(_strDossier, true);
        }
    }
}
