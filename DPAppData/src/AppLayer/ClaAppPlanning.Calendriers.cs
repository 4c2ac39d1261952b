using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace DirectPlanning.AppLayer
{
    public partial class ClaAppPlanning
    {
        private claAppChronoDP _oChrono;

        /// <summary>Temps de travail des calendriers du planning.</summary>
        public claAppChronoDP Chrono => _oChrono ?? (_oChrono = new claAppChronoDP(this));

        /// <summary>Oublie le temps de travail calculé : les calendriers ont été modifiés.</summary>
        public void Reinitialise_Calendriers()
        {
            Chrono.Reinitialiser();
        }

        /// <summary>
        /// Après la modification de calendriers (lundis des semaines modifiées, par calendrier) :
        /// chaque tâche planifiée d'une ressource de ces calendriers qui touche une semaine modifiée
        /// garde son début et finit après sa durée planifiée de temps travaillé du calendrier.
        /// </summary>
        public void Actualise_Tache_Changement_Calendrier(Dictionary<string, List<DateTime>> p_lstDatesModifiees)
        {
            Reinitialise_Calendriers();
            if (p_lstDatesModifiees == null || p_lstDatesModifiees.Count == 0)
                return;
            foreach (dsRessource0.RESSOURCERow w_Ressource in dsRessource.RESSOURCE.Select(string.Empty, string.Empty, DataViewRowState.CurrentRows))
            {
                if (!p_lstDatesModifiees.TryGetValue(w_Ressource.COD_CALENDRIER ?? string.Empty, out List<DateTime> w_lstLundis) || w_lstLundis.Count == 0)
                    continue;
                string w_strFiltre = "COD_RESSOURCE = '" + w_Ressource.COD_RESSOURCE.Replace("'", "''") + "' AND FLAG_TACHE_A_PLANIFIER = false AND DATE_DEBUT_TACHE IS NOT NULL AND DATE_FIN_TACHE IS NOT NULL";
                foreach (dsTache1.TACHERow w_Tache in dsTache.TACHE.Select(w_strFiltre, string.Empty, DataViewRowState.CurrentRows))
                {
                    if (!w_lstLundis.Any(d => d < w_Tache.DATE_FIN_TACHE && d.AddDays(7) > w_Tache.DATE_DEBUT_TACHE))
                        continue;
                    DateTime w_dteFin = Chrono.Calendrier_AddDuration(w_Tache.DATE_DEBUT_TACHE, (int)Math.Round(w_Tache.DUREE_TACHE_PLANIFIEE), w_Ressource.COD_CALENDRIER);
                    if (w_dteFin != w_Tache.DATE_FIN_TACHE)
                        w_Tache.DATE_FIN_TACHE = w_dteFin;
                }
            }
        }
    }
}
