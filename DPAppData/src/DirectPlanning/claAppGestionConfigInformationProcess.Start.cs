/*
 * Exposes the number and label of the loaded information process, declares it as an
 * information-process source, and builds read-only instances for every configured one.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DirectPlanning.AppLayer;

namespace DirectPlanning
{
    public partial class claAppGestionConfigInformationProcess
    {
        public short Numero => Enregistrement.NUM_INFO_PROCESS;

        public string Libelle => Enregistrement.LABEL_INFO_PROCESS;

        protected override eTypeElementSource? Source_Reference => eTypeElementSource.eInformationProcess;

        protected override int Numero_Source => Numero;

        /// <summary>Les informations process configurées du planning, chacune chargée, dans l'ordre de leur numéro.</summary>
        public static List<claAppGestionConfigInformationProcess> ListeInformationsProcess(claBag p_oBag, ClaAppPlanning p_oPlanning)
        {
            var w_lst = new List<claAppGestionConfigInformationProcess>();
            // The filter is empty and the rows are sorted on NUM_INFO_PROCESS; CurrentRows skips
            // deleted rows.
            foreach (DataRow w_Row in p_oPlanning.dsConfigInfoProcess.CONFIG_INFO_PROCESS.Select(string.Empty, "NUM_INFO_PROCESS", DataViewRowState.CurrentRows))
            {
                var w_Config = new claAppGestionConfigInformationProcess(p_oBag, p_oPlanning) { Lecture_Seule = true };
                // Each instance is loaded by its row's key; a row whose load fails is left out, so
                // the list can be shorter than the table.
                if (w_Config.Charger(new object[] { w_Row["NUM_INFO_PROCESS"] }))
                    w_lst.Add(w_Config);
            }
            return w_lst;
        }
    }
}
