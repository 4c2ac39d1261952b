using DirectPlanning;
using DirectPlanning.AppLayer;

namespace VelneTro
{
    /// <summary>État d'affichage d'un écran Gantt : le mode d'affichage actif et la visibilité des tâches qu'il en déduit.</summary>
    public partial class claGanttFormStatus
    {
        private readonly ClaAppPlanning _oPlanning;

        public claGanttFormStatus(ClaAppPlanning p_oPlanning)
        {
            _oPlanning = p_oPlanning;
            // Aucun mode chargé : un affichage sans mode, dont l'enregistrement est détaché.
            AffichageActif = new claGanttAffichage(p_oPlanning, string.Empty);
        }

        public claGanttAffichage AffichageActif { get; set; }

        /// <summary>
        /// La tâche est dans une section et sur une ressource que l'affichage montre. Des listes
        /// nulles sont lues dans le mode d'affichage actif ; sans mode actif, toute tâche est visible.
        /// </summary>
        public bool Tache_Est_Visible(dsTache1.TACHERow p_Tache, dsModeAffichageRessource0.MODE_AFFICHAGE_RESSOURCERow[] p_Sections = null, dsModeAffichageRessource0.MODE_AFFICHAGE_RESSOURCERow[] p_Ressources = null)
        {
            if (AffichageActif == null)
            {
                return true;
            }

            p_Sections = p_Sections ?? AffichageActif.GetSectionsVisible();
            p_Ressources = p_Ressources ?? AffichageActif.GetRessourcesVisible();
            return AffichageActif.EstSectionVisible(p_Tache.COD_GROUPE_RESSOURCE, p_Sections) && AffichageActif.EstRessourceVisible(p_Tache.COD_RESSOURCE, p_Ressources);
        }
    }
}
