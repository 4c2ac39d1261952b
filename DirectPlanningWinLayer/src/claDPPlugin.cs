/*
 * Exposes a planning's tasks through the plugin base class by naming the plugin contract type and
 * the task list type, and by wrapping each task-management object in the planning as a Tache.
 */
using System.Collections.Generic;
using DirectPlanning.AppLayer;
using Interfaces;
using Tache = Interfaces.Tache;

namespace DirectPlanning.WinLayer
{
    public class claDPPlugin : claPlugin
    {
        public claDPPlugin(claBag p_oBag, ClaAppPlanning p_oPlanning) : base(p_oBag, p_oPlanning)
        {}

        ~claDPPlugin()
        {
            _colPlugins = null;
        }

        public override System.Type getInterface()
        {
            return typeof(IDirectPlanningPlugin);
        }

        public override System.Type getTypelisteTache()
        {
            return typeof(List<Tache>);
        }
        
        /// <summary>
        /// Each call builds a new list with one Tache per value of the planning's task collection,
        /// in the order Values yields them; an empty collection gives an empty list.
        /// </summary>
        public override IEnumerable<object> Get_Liste_Taches()
        {
            List<Tache> prl_colListeTache = new List<Tache>();
            foreach (claAppGestionTache leParse_Tache in _oPlanning.Collection_Taches.Values) 
            {
                prl_colListeTache.Add(new Tache(leParse_Tache));
                
            }

            return prl_colListeTache;
        }

        /// <summary>
        /// Does the same conversion as Get_Liste_Taches, but reads the planning passed in rather
        /// than _oPlanning.
        /// </summary>
        private List<Tache> f_Get_Liste_Taches(ClaAppPlanning p_oPlanning)
        {
            List<Tache> prl_colListeTache = new List<Tache>();
            foreach (claAppGestionTache leParse_Tache in p_oPlanning.Collection_Taches.Values)
            {
                prl_colListeTache.Add(new Tache(leParse_Tache));
            }

            return prl_colListeTache;
        }
    }
}
