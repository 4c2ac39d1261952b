using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DirectPlanning.AppLayer;

namespace DirectPlanning
{
    public partial class claAppGestionRessource
    {
        /// <summary>La ligne de la ressource de code p_Code, lu sans la marque « [*] » des lignes de tâches à planifier ; null quand elle n'existe pas.</summary>
        public static dsRessource0.RESSOURCERow getRecord(ClaAppPlanning p_oPlanning, string p_Code)
        {
            return p_oPlanning.dsRessource.RESSOURCE.FindByCOD_RESSOURCE((p_Code ?? string.Empty).Replace(" [*]", ""));
        }

        /// <summary>Les ressources du planning, chargées, dans l'ordre de leurs sections puis de leur ordre.</summary>
        public static List<claAppGestionRessource> GetListe(claBag p_oBag, ClaAppPlanning p_oPlanning)
        {
            return p_oPlanning.dsRessource.RESSOURCE.Select(string.Empty, string.Empty, DataViewRowState.CurrentRows).Cast<dsRessource0.RESSOURCERow>()
                .OrderBy(r => p_oPlanning.dsGroupeRessource.GROUPE_RESSOURCE.FindByCOD_GROUPE_RESSOURCE(r.COD_GROUPE_RESSOURCE ?? string.Empty)?.ORDRE ?? short.MaxValue)
                .ThenBy(r => r.ORDRE).ThenBy(r => r.COD_RESSOURCE)
                .Select(r =>
                {
                    claAppGestionRessource w_Ressource = null;
                    Factory(p_oPlanning, r.COD_RESSOURCE, ref w_Ressource);
                    return w_Ressource;
                }).ToList();
        }

        /// <summary>La ressource p_Code a des tâches à planifier qui touchent la période [p_Debut, p_Fin].</summary>
        public static bool Taches_A_Planifier(ClaAppPlanning p_oPlanning, string p_Code, DateTime p_Debut, DateTime p_Fin)
        {
            return f_Taches(p_oPlanning, p_Code, p_Debut, p_Fin).Any(r => r.FLAG_TACHE_A_PLANIFIER);
        }

        /// <summary>
        /// La tâche de la ressource p_Code (planifiée, ou à planifier avec p_blnAPlanifier) en cours à
        /// la date p_Date ; null quand la ressource n'a rien à cette date.
        /// </summary>
        public static claAppGestionTache Tache_A_Date(ClaAppPlanning p_oPlanning, string p_Code, DateTime p_Date, bool p_blnAPlanifier)
        {
            dsTache1.TACHERow w_Row = f_Taches(p_oPlanning, p_Code, p_Date, p_Date)
                .FirstOrDefault(r => r.FLAG_TACHE_A_PLANIFIER == p_blnAPlanifier && r.DATE_DEBUT_TACHE <= p_Date && r.DATE_FIN_TACHE > p_Date);
            claAppGestionTache w_Tache = null;
            return w_Row != null && claAppGestionTache.Factory(p_oPlanning, w_Row.ID_TACHE, ref w_Tache) ? w_Tache : null;
        }

        /// <summary>Les tâches de la ressource qui touchent la période [p_Debut, p_Fin], de la plus tôt à la plus tard.</summary>
        public DataView getListeToutesTaches(DateTime p_Debut, DateTime p_Fin)
        {
            var w_Table = _oPlanning.dsTache.TACHE;
            DataView w_Vue = new DataView(w_Table, string.Empty, w_Table.DATE_DEBUT_TACHEColumn.ColumnName, DataViewRowState.CurrentRows);
            HashSet<long> w_Ids = new HashSet<long>(f_Taches(_oPlanning, Code_Ressource, p_Debut, p_Fin).Select(r => r.ID_TACHE));
            w_Vue.RowFilter = w_Ids.Count == 0 ? "1 = 0" : w_Table.ID_TACHEColumn.ColumnName + " IN (" + string.Join(",", w_Ids) + ")";
            return w_Vue;
        }

        /// <summary>Les informations process actives sur la ressource, dans l'ordre de leur numéro.</summary>
        public dsConfigInfoProcess.CONFIG_INFO_PROCESSRow[] Informations_Process_Actifs()
        {
            return _oPlanning.dsConfigInfoProcess.CONFIG_INFO_PROCESS.Select(string.Empty, "NUM_INFO_PROCESS", DataViewRowState.CurrentRows)
                .Cast<dsConfigInfoProcess.CONFIG_INFO_PROCESSRow>().Where(r => Est_Information_Process_Active_Sur_Ressource(r.NUM_INFO_PROCESS)).ToArray();
        }

        private static IEnumerable<dsTache1.TACHERow> f_Taches(ClaAppPlanning p_oPlanning, string p_Code, DateTime p_Debut, DateTime p_Fin)
        {
            return p_oPlanning.dsTache.TACHE.Select(string.Empty, string.Empty, DataViewRowState.CurrentRows).Cast<dsTache1.TACHERow>()
                .Where(r => string.Equals(r.COD_RESSOURCE, p_Code, StringComparison.OrdinalIgnoreCase) && r.DATE_FIN_TACHE >= p_Debut && r.DATE_DEBUT_TACHE <= p_Fin)
                .OrderBy(r => r.DATE_DEBUT_TACHE);
        }
    }
}
