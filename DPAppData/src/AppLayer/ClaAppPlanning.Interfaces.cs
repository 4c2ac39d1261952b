/*
 * Maps each current row of the task table to a task object built by claAppGestionTache.Factory,
 * keyed by ID_TACHE.
 */
using System.Collections.Generic;
using System.Data;

namespace DirectPlanning.AppLayer
{
    public partial class ClaAppPlanning
    {
        /// <summary>Plug-ins chargés pour ce planning.</summary>
        public claPlugin Plugins { get; set; }

        /// <summary>Les tâches du planning, chacune chargée, par identifiant (lues à chaque appel).</summary>
        public Dictionary<long, claAppGestionTache> Collection_Taches
        {
            get
            {
                Dictionary<long, claAppGestionTache> w_Taches = new Dictionary<long, claAppGestionTache>();
                foreach (dsTache1.TACHERow w_Row in dsTache.TACHE.Select(string.Empty, "ID_TACHE", DataViewRowState.CurrentRows))
                {
                    claAppGestionTache w_Tache = null;
                    // Rows come in ascending ID_TACHE order and only as current rows, so deleted
                    // rows are skipped; when Factory returns false, the id is left out rather than
                    // added with a null task.
                    if (claAppGestionTache.Factory(this, w_Row.ID_TACHE, ref w_Tache))
                        w_Taches.Add(w_Row.ID_TACHE, w_Tache);
                }
                return w_Taches;
            }
        }
    }
}
