using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DirectPlanning.AppLayer;
using Tests.Start;

namespace Tests.Config
{
    /// <summary>
    /// La fenêtre principale ouverte comme Main l'ouvre (FenetrePrincipaleTests.Demarrer), sur le planning d'atelier
    /// de Tests.Calendars.RubanTestHelper (une machine) avec deux tâches, enregistré dans un fichier puis ouvert par
    /// les documents récents.
    /// </summary>
    internal sealed class RubanTestHelper : Tests.Calendars.RubanTestHelper
    {
        public RubanTestHelper() : base(f_Taches)
        {
        }

        private static void f_Taches(ClaAppPlanning p_oPlanning)
        {
            foreach (long w_Id in new long[] { 1, 2 })
            {
                var w_Tache = p_oPlanning.dsTache.TACHE.InitNewRow(w_Id);
                w_Tache.LIB_TACHE = "Tâche " + w_Id;
                w_Tache["ID_TACHE_ERP"] = "OF-" + w_Id;
                w_Tache.COD_RESSOURCE = "M1";
                w_Tache.DATE_DEBUT_TACHE = new DateTime(2024, 3, 4, 6 + 2 * (int)w_Id, 0, 0);
                w_Tache.DATE_FIN_TACHE = w_Tache.DATE_DEBUT_TACHE.AddHours(2);
                w_Tache.DUREE_TACHE_PLANIFIEE = 120;
                p_oPlanning.dsTache.TACHE.AddTACHERow(w_Tache);
            }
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
    }
}
